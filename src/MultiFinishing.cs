/*
 * Unity component whose Start callback, run once by Unity, executes nothing.
 */
using UnityEngine;

public class MultiFinishing : MonoBehaviour
{
	void Start ()
	{
	}
}
