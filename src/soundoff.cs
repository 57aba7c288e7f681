/*
 * Mute button: a click sets the global listener volume to 0 and stores "sound" as 1, and Start
 * reapplies that muted state when the scene loads.
 */
using UnityEngine;

public class soundoff : MonoBehaviour
{
    public TextMesh off;
   
    void Start()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.volume = 0;
            GetComponent<TextMesh>().color = Color.white;

        }
       }

    private void OnMouseDown()
    {

        GetComponent<AudioSource>().Play();
        AudioListener.volume = 0;
        PlayerPrefs.SetInt("sound", 1);
        // Greys the paired label held in off and highlights this one.
        off.color = Color.gray;
        GetComponent<TextMesh>().color = Color.white;
    }
}
