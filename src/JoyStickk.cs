/*
 * The joystick option of a three-way control selector. A click plays a sound, greys the two
 * sibling labels, highlights this one and saves kontrol = 2. Start highlights it when that value
 * is already saved.
 */
using UnityEngine;

public class JoyStickk : MonoBehaviour {



	void Start () {

        if (PlayerPrefs.GetInt("kontrol") == 2)
        {

            GetComponent<TextMesh>().color = Color.white;

        }
        
	}

    public TextMesh button, button1;


	

	void OnMouseDown () {
        GetComponent<AudioSource>().Play();
        button.color = Color.gray;
        button1.color = Color.gray;

        GetComponent<TextMesh>().color = Color.white;

        PlayerPrefs.SetInt("kontrol", 2);

    }
}
