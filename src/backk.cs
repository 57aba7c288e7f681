/*
 * On click plays its sound and clears the singleplayer, multiplayer, settings and shop flags on
 * the main camera's CameraMenu component.
 */
using UnityEngine;

public class backk : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		GetComponent<AudioSource>().Play();
		Camera.main.GetComponent<CameraMenu>().singleplayer = false;
		Camera.main.GetComponent<CameraMenu>().multiplayer = false;
		Camera.main.GetComponent<CameraMenu>().settings = false;
		Camera.main.GetComponent<CameraMenu>().shop = false;
	}
}
