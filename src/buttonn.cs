/*
 * On click plays its sound, grays the other two labels, whitens its own and saves kontrol = 0;
 * Start whitens it when kontrol is 0, including when never saved.
 */
using UnityEngine;

public class buttonn : MonoBehaviour
{
	public TextMesh tilt;

	public TextMesh button1;

	private void Start()
	{
		if (PlayerPrefs.GetInt("kontrol") == 0)
		{
			GetComponent<TextMesh>().color = Color.white;
		}
	}

	private void OnMouseDown()
	{
		GetComponent<AudioSource>().Play();
		tilt.color = Color.gray;
		button1.color = Color.gray;
		GetComponent<TextMesh>().color = Color.white;
		PlayerPrefs.SetInt("kontrol", 0);
	}
}
