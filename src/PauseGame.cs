/*
 * Pause toggle and scene exits: pausing sets the time scale to 0 and shows the menu, while
 * resuming, restarting and going to the menu all restore a scale of 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseGame : MonoBehaviour
{

	bool pause;
	public GameObject menu;
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
	}

	public void PauseGameFunction ()
	{
		if (!pause)
		{
			Time.timeScale = 0;
			menu.SetActive (true);
			pause = true;
		} else
		{
			Time.timeScale = 1;
			menu.SetActive (false);
			pause = false;
		}
		// The physics step follows the time scale: 0.03 s at scale 1 and 0 while paused.
		Time.fixedDeltaTime = 0.03f * Time.timeScale;
	}

	public void MyLevelRestart ()
	{
		Time.timeScale = 1;
		menu.SetActive (false);
		pause = false;
		Time.fixedDeltaTime = 0.03f * Time.timeScale;
		SceneManager.LoadScene (SceneManager.GetActiveScene ().name);
	}

	public void GoMenu ()
	{
		Time.timeScale = 1;
		pause = false;
		Time.fixedDeltaTime = 0.03f * Time.timeScale;
		SceneManager.LoadScene (0);
	}
}
