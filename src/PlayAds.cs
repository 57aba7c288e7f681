/*
 * Initializes Unity Ads on start and shows either a plain video ad or a rewarded one. Only a
 * finished rewarded ad adds 1500 to the stored PlayerMoney and writes the new total into both text
 * fields. Failed and skipped results change nothing.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class PlayAds : MonoBehaviour {
public Text PlayerM;
public Text Text2;
public void Start()
{
Advertisement.Initialize ("YOUR_GAME_ID");
}
public void ShowAds () {
	Advertisement.Show ("video");
}
public void Rewarded () {
	string placementId = "rewardedVideo";
	ShowOptions options = new ShowOptions ();
	options.resultCallback = HandleAdResult;
	Advertisement.Show (placementId, options);
}
void HandleAdResult (ShowResult result) {
	switch (result) {
	case ShowResult.Failed:
			break;
	case ShowResult.Skipped:
			break;
	case ShowResult.Finished:
			PlayerPrefs.SetInt("PlayerMoney",PlayerPrefs.GetInt("PlayerMoney")+1500);
			PlayerM.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
			Text2.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
			break;
	}
}
}
