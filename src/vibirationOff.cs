/*
 * Vibration-off button: a click highlights this label, greys the On label, stores "vib" as 1 and
 * vibrates the device once.
 */
using UnityEngine;

public class vibirationOff : MonoBehaviour
{
    public Transform On;
    // Start is called before the first frame update
    void Start()
    {
       
        // Only the highlight is restored here.
        if (PlayerPrefs.GetInt("vib") == 1)
        {

            GetComponent<TextMesh>().color = Color.white;

        }  
    }

    private void OnMouseDown()
    {
        GetComponent<TextMesh>().color = Color.white;
        On.GetComponent<TextMesh>().color = Color.grey;
        PlayerPrefs.SetInt("vib", 1);
        Handheld.Vibrate();
    }
}
