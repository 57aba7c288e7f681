/*
 * Each frame fades its Image between red and yellow, and enables its Button only while Unity Ads
 * reports the rewardedVideo placement ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class changeSize : MonoBehaviour
{
	private Image obj;

	private Button btn;

	private void Start()
	{
		obj = GetComponent<Image>();
		btn = GetComponent<Button>();
	}

	private void LateUpdate()
	{
		// PingPong over 1.5 gives t from 0 to 1.5 and Color.Lerp clamps above 1, so the image
		// holds yellow one second in every three.
		obj.color = Color.Lerp(Color.red, Color.yellow, Mathf.PingPong(Time.time, 1.5f));
		if (Advertisement.IsReady("rewardedVideo"))
		{
			btn.interactable = true;
		}
		else
		{
			btn.interactable = false;
		}
	}
}
