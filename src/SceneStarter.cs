/*
 * Chooses the HUD for the race mode in Awake. GameMod 0, written as the default when missing,
 * shows the forward timer and turns off the Counter. Any other value shows the countdown and hides
 * the opponent text, the minimap arrows and the AI cars tagged Ai1–Ai3.
 */
using UnityEngine;
using UnityEngine.UI;

public class SceneStarter : MonoBehaviour
{
	public GameObject opponentRacerText, ForwardTimer, Counter;
	public Text BackTimer;
	public GameObject[] miniMapArrow = new GameObject[3];

	void Awake ()
	{
		if (!PlayerPrefs.HasKey ("GameMod"))
		{
			PlayerPrefs.SetInt ("GameMod", 0);
		}

		if (PlayerPrefs.GetInt ("GameMod") == 0)
		{
			ForwardTimer.SetActive (true);
			BackTimer.transform.parent.gameObject.SetActive (false);
			Counter.GetComponent<Counter> ().enabled = false;

		} else
		{
			ForwardTimer.SetActive (false);
			BackTimer.gameObject.SetActive (true);
			opponentRacerText.SetActive (false);
			miniMapArrow [0].SetActive (false);
			miniMapArrow [1].SetActive (false);
			miniMapArrow [2].SetActive (false);
			GameObject.FindWithTag ("Ai1").SetActive (false);
			GameObject.FindWithTag ("Ai2").SetActive (false);
			GameObject.FindWithTag ("Ai3").SetActive (false);
		}

	}

}
