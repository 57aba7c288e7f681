/*
 * After a two-second delay, replaces the player's SideWayTrigger behaviour with a
 * SideWaysForScene5 component. The new component is wired to the scenario script, a restart time
 * of 3 and the RestartPoint and RestartPoint3 objects.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Sahne5Cozum : MonoBehaviour
{
	IEnumerator coroutine;
	
	// Use this for initialization
	void Start ()
	{
		coroutine=WaitAndSwapSideways(2);
		StartCoroutine(coroutine);
	}

	IEnumerator WaitAndSwapSideways (float waitTime)
	{
		yield return new WaitForSeconds (waitTime);
		
		GameObject pl = GameObject.FindWithTag ("Player");
		
		GameObject rst1 = GameObject.FindWithTag ("RestartPoint");
		GameObject rst3 = GameObject.FindWithTag ("RestartPoint3");
		GameSenarioScript gsc = GameObject.FindWithTag ("GameSenario").GetComponent<GameSenarioScript> ();
		
		// The old trigger is only disabled, not removed, so both components stay on the player.
		pl.GetComponent<SideWayTrigger> ().enabled = false;
		pl.AddComponent<SideWaysForScene5> ();
		pl.GetComponent<SideWaysForScene5>().myGameSenarioScript = gsc;
		pl.GetComponent<SideWaysForScene5>().resTime = 3;
		pl.GetComponent<SideWaysForScene5>().restartPoint = rst1.transform;
		pl.GetComponent<SideWaysForScene5>().restartPoint2 = rst3.transform;
	}
}
