/*
 * Kapa deactivates both the Panel and box objects; Start does nothing.
 */
using UnityEngine;

public class kapat : MonoBehaviour
{
    public Transform Panel;
    public Transform box;

    void Start()
    {

    }

    public void Kapa()
    {
        Panel.gameObject.SetActive(false);
        box.gameObject.SetActive(false);
    }
}
