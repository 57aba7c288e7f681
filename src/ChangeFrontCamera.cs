/*
 * Declares a component whose Start method has an empty body.
 */
using UnityEngine;

public class ChangeFrontCamera : MonoBehaviour
{
    private void Start()
    {
    }
}
