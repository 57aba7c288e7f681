/*
 * The music-off option. A click plays its own sound, disables the main camera's AudioSource, saves
 * "music" as 1, greys off and highlights itself. Start reapplies that state when "music" is
 * already 1.
 */
using UnityEngine;

public class musicOff : MonoBehaviour {

	
	void Start () {
		if (PlayerPrefs.GetInt("music") == 1)
		{
			Camera.main.GetComponent<AudioSource>().enabled = false;

			GetComponent<TextMesh>().color = Color.white;
		}
	}

    public TextMesh off;

    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        Camera.main.GetComponent<AudioSource>().enabled = false;
        PlayerPrefs.SetInt("music", 1);

        off.color = Color.gray;
		GetComponent<TextMesh>().color = Color.white;
    }
}
