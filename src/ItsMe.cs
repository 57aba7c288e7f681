/*
 * Unity component that carries one public boolean flag, false by default.
 */
using UnityEngine;

public class ItsMe : MonoBehaviour
{
    public bool itsMe = false;
}
