/*
 * On click plays its sound, grays the two other labels, whitens its own and saves kontrol = 1;
 * Start whitens it again when that value is saved.
 */
using UnityEngine;

public class aceloo : MonoBehaviour
{
	public TextMesh button;

	public TextMesh button1;

	private void Start()
	{
		if (PlayerPrefs.GetInt("kontrol") == 1)
		{
			GetComponent<TextMesh>().color = Color.white;
		}
	}

	private void OnMouseDown()
	{
		GetComponent<AudioSource>().Play();
		button.color = Color.gray;
		button1.color = Color.gray;
		GetComponent<TextMesh>().color = Color.white;
		PlayerPrefs.SetInt("kontrol", 1);
	}
}
