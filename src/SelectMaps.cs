/*
 * Empty component: Start and Update have no body, so attaching it changes nothing.
 */
using UnityEngine;

public class SelectMaps : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
