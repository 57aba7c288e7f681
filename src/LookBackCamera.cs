/*
 * Holds references to a main and a back camera plus a lookBack flag, with no behaviour of its own.
 */
using UnityEngine;

public class LookBackCamera : MonoBehaviour {
    public GameObject mainCamera;
    public GameObject backCamera;
    public bool lookBack;
}
