/*
 * Unmute counterpart of soundoff: a click sets the listener volume to 1, stores "sound" as 0 and
 * swaps the label colours.
 */
using UnityEngine;

public class soundon : MonoBehaviour
{
    public TextMesh off;

    // Start is called before the first frame update
    void Start()
    {
        // An unset key reads as 0, so with no saved choice this button starts highlighted and
        // sound plays.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.volume = 1;
            GetComponent<TextMesh>().color = Color.white;

        }
       }

    private void OnMouseDown()
    {

        GetComponent<AudioSource>().Play();
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("sound", 0);
        off.color = Color.gray;
        GetComponent<TextMesh>().color = Color.white;
    }
}
