/*
 * At start, turns the mini-map object off and then on again, so it ends up active.
 */
using UnityEngine;

public class MiniMapOpener : MonoBehaviour {
    public GameObject miniMap;
    void Start() {
        miniMap.SetActive(false);
        miniMap.SetActive(true);
    }

    void Update() {}
}
