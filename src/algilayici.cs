/*
 * Trigger sensor: yoldayim is true while inside a collider tagged yol, karr records whether the
 * last entered collider is tagged dokunulmaz, and karYol keeps that last collider's transform.
 */
using UnityEngine;

public class algilayici : MonoBehaviour
{
	public bool yoldayim;

	public bool karr;

	public Transform karYol;

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "yol")
		{
			yoldayim = true;
		}
		if (other.gameObject.tag == "dokunulmaz")
		{
			karr = true;
		}
		else
		{
			karr = false;
		}
		karYol = other.transform;
	}

	private void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "yol")
		{
			yoldayim = false;
		}
	}
}
