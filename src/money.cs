/*
 * Writes a saved counter into this object's UI Text every frame. It shows "money" when iccek is
 * set, otherwise "x" followed by the "icecek" value.
 */
using UnityEngine;

public class money : MonoBehaviour
{
	public bool iccek = true;

    void Start()
    {

    }

    void Update()
    {

		if (iccek) {
			GetComponent<UnityEngine.UI.Text> ().text = PlayerPrefs.GetInt ("money").ToString ();


		} else {
			GetComponent<UnityEngine.UI.Text> ().text = "x" + PlayerPrefs.GetInt ("icecek").ToString ();


		}
    }
}
