/*
 * Vibration-on counterpart: a click stores "vib" as 0, swaps the label colours and vibrates once.
 */
using UnityEngine;

public class vibirationOn : MonoBehaviour
{

    public Transform Off;
    // Start is called before the first frame update
    void Start()
    {
       
        // An unset key reads as 0, so this label starts highlighted by default.
        if (PlayerPrefs.GetInt("vib") == 0)
        {

            GetComponent<TextMesh>().color = Color.white;

        }  

    }

    private void OnMouseDown()
    {
        GetComponent<TextMesh>().color = Color.white;
        Off.GetComponent<TextMesh>().color = Color.grey;
        PlayerPrefs.SetInt("vib", 0);
        Handheld.Vibrate();
    }


}
