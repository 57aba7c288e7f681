/*
 * Menu and in-game settings component that keeps the player name, quality level, music and effects
 * volume and steering mode in PlayerPrefs and reapplies them in Start. Start gives a first-time
 * player a random name and restores the saved quality in the menu scene. It restores audio in
 * every scene and, outside the menu, pushes the saved steering choice into RCC_Settings. The
 * public methods are UI callbacks: each writes its PlayerPrefs keys and updates the matching UI or
 * audio straight away. The quality setters and ChangeQualityLevel share one rule: the button for
 * the active level is made non-interactable and all other buttons interactable.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using net.krej.AutoQualityChooser;

public class OYSetting : MonoBehaviour
{
	public Slider timeScaleSlider;
	public Toggle musicToggle, SFXToggle;
	/// <summary>
	/// accelometer, steerWheel and keys hold the steering mode picked in the menu; ChangeSetting
	/// saves whichever one is true, checking them in that order.
	/// </summary>
	public bool accelometer, steerWheel, keys, music = true, sfx= true;
	/// <summary>
	/// Button i stands for Unity quality level i, and the button for the active level is kept
	/// non-interactable.
	/// </summary>
	public Button[] qualityLevels = new Button[5];
	public GameObject tick;
	public InputField playerName;

	[Header("Oyun Ici")]
	public Terrain levelTerrain;
	public AudioClip musicClip;
	public AudioSource musicPlayer;
	public AudioSource sfxPlayer;
	/// <summary>
	/// Disabled in Start once a QualityLevel has been saved, so the stored choice stays in force.
	/// </summary>
	public AutoQualityChooser aqc;
	public LanguageChooser LanChooser;


	[Header("Menu")]
	public Text[] nickName = new Text[2];
	public Text playerNickName;

	void Start ()
	{
		if (!PlayerPrefs.HasKey ("PlayerName"))
		{
			// Random.Range with ints excludes the upper bound, so names run from "Racer 0" to
			// "Racer 9998".
			int rndRacerInt = Random.Range (0, 9999);

			string newName = "Racer " + rndRacerInt;

			PlayerPrefs.SetString ("PlayerName", newName);
			nickName [0].text = newName;
			nickName [1].text = newName;
			// A first run also saves medium quality (level 2), which writes the QualityLevel key.
			SetMobilMediumQuality ();
		}else
		{
			string currentName = PlayerPrefs.GetString ("PlayerName");
			nickName [0].text = currentName;
			nickName [1].text = currentName;
		}

		Scene scScene = SceneManager.GetActiveScene ();

		if (scScene.name == "MenuNOVFX+")
		{
			Time.timeScale = 1;

			// A first run has just written QualityLevel, so this branch is reached only when a
			// name was saved earlier without a quality level. It keeps Unity's current level and
			// saves arrow-key steering as the default.
			if (!PlayerPrefs.HasKey ("QualityLevel"))
			{
				ChangeQualityLevel ();
				PlayerPrefs.SetInt ("Accelo", 0);
				PlayerPrefs.SetInt ("Steering", 0);
				PlayerPrefs.SetInt ("Arrow", 1);
			}

			else
			{
				// Each branch below re-applies the saved level through its setter. A saved value
				// outside 0–4 matches no branch and leaves Unity's current level.
				aqc.enabled = false;
				if (PlayerPrefs.GetInt ("QualityLevel") == 0)
				{
					qualityLevels [0].interactable = false;
					qualityLevels [1].interactable = true;
					qualityLevels [2].interactable = true;
					qualityLevels [3].interactable = true;
					qualityLevels [4].interactable = true;
					SetMobilMinimumQuality ();
				} else if (PlayerPrefs.GetInt ("QualityLevel") == 1)
				{
					qualityLevels [0].interactable = true;
					qualityLevels [1].interactable = false;
					qualityLevels [2].interactable = true;
					qualityLevels [3].interactable = true;
					qualityLevels [4].interactable = true;
					SetMobilLowQuality ();
				} else if (PlayerPrefs.GetInt ("QualityLevel") == 2)
				{
					qualityLevels [0].interactable = true;
					qualityLevels [1].interactable = true;
					qualityLevels [2].interactable = false;
					qualityLevels [3].interactable = true;
					qualityLevels [4].interactable = true;
					SetMobilMediumQuality ();
				} else if (PlayerPrefs.GetInt ("QualityLevel") == 3)
				{
					qualityLevels [0].interactable = true;
					qualityLevels [1].interactable = true;
					qualityLevels [2].interactable = true;
					qualityLevels [3].interactable = false;
					qualityLevels [4].interactable = true;
					SetMobilHighQuality ();
				} else if (PlayerPrefs.GetInt ("QualityLevel") == 4)
				{
					qualityLevels [0].interactable = true;
					qualityLevels [1].interactable = true;
					qualityLevels [2].interactable = true;
					qualityLevels [3].interactable = true;
					qualityLevels [4].interactable = false;
					SetMobilMaximumQuality ();
				}
			}
		}



		musicPlayer.clip = musicClip;

		// On first launch music is turned on and saved as 1, so the check that follows also
		// passes.
		if (!PlayerPrefs.HasKey ("music"))
		{
			musicPlayer.Play ();
			musicPlayer.volume = .9f;
			musicToggle.isOn = true;
			PlayerPrefs.SetInt ("music", 1);

		}


		if (PlayerPrefs.GetInt("music") == 1 )
		{
			musicPlayer.Play ();
			musicPlayer.volume = .9f;
			musicToggle.isOn = true;
		}

		else if (PlayerPrefs.GetInt("music") == 0)
		{
			musicPlayer.Stop ();
			musicPlayer.volume = 0;
		}

		// With "sfx" unset the volume stays as set in the scene.
		if (PlayerPrefs.GetInt("sfx") == 1)
		{
			sfxPlayer.volume = .9f;
		}
		else if (PlayerPrefs.HasKey("sfx"))
		{
			sfxPlayer.volume = 0;
			SFXToggle.isOn = false;
		}



		// Outside the menu the saved steering mode is copied into RCC_Settings. Accelerometer wins
		// over wheel and wheel over keys; if none of them is 1, the RCC settings are left as they
		// were.
		if (SceneManager.GetActiveScene ().name != "MenuNOVFX+")
		{

			if (PlayerPrefs.GetInt ("accelometer") == 1)
			{  
				RCC_Settings.instance.useAccelerometerForSteering = true;
				RCC_Settings.instance.useSteeringWheelForSteering = false;
			} else if (PlayerPrefs.GetInt ("steerWheel") == 1)
			{

				RCC_Settings.instance.useAccelerometerForSteering = false;
				RCC_Settings.instance.useSteeringWheelForSteering = true;
			}
			else if (PlayerPrefs.GetInt ("keys") == 1)
			{
				RCC_Settings.instance.useAccelerometerForSteering = false;
				RCC_Settings.instance.useSteeringWheelForSteering = false;
			}
	
		}
	}

	public void SubmitSliderSetting ()
	{
	}

	/// <summary>
	/// The three steering callbacks each set one flag and let ChangeSetting write the lowercase
	/// keys that Start reads. Each also writes the Accelo/Steering/Arrow keys.
	/// </summary>
	public void AccelometerVoid ()
	{
		accelometer = true;
		steerWheel = false;
		keys = false;
		ChangeSetting ();
		PlayerPrefs.SetInt ("Accelo", 1);
		PlayerPrefs.SetInt ("Steering", 0);
		PlayerPrefs.SetInt ("Arrow", 0);
	}

	public void SteerWheelVoid ()
	{
		accelometer = false;
		steerWheel = true;
		keys = false;
		ChangeSetting ();
		PlayerPrefs.SetInt ("Accelo", 0);
		PlayerPrefs.SetInt ("Steering", 1);
		PlayerPrefs.SetInt ("Arrow", 0);
	}

	public void KeyVoid ()
	{
		accelometer = false;
		steerWheel = false;
		keys = true;
		ChangeSetting ();
		PlayerPrefs.SetInt ("Accelo", 0);
		PlayerPrefs.SetInt ("Steering", 0);
		PlayerPrefs.SetInt ("Arrow", 1);
	}

	/// <summary>
	/// Writes exactly one of the three lowercase keys as 1; if all flags are false, nothing is
	/// written.
	/// </summary>
	void ChangeSetting ()
	{
		if (accelometer)
		{
			PlayerPrefs.SetInt ("accelometer", 1);
			PlayerPrefs.SetInt ("steerWheel", 0);
			PlayerPrefs.SetInt ("keys", 0);
		} else if (steerWheel)
		{
			PlayerPrefs.SetInt ("accelometer", 0);
			PlayerPrefs.SetInt ("steerWheel", 1);
			PlayerPrefs.SetInt ("keys", 0);
		}
		else if(keys)
		{
			PlayerPrefs.SetInt ("accelometer", 0);
			PlayerPrefs.SetInt ("steerWheel", 0);
			PlayerPrefs.SetInt ("keys", 1);
		}
	}

	public void SetMusic ()
	{
		if (musicToggle.isOn)
		{
			PlayerPrefs.SetInt ("music", 1);
			musicPlayer.volume = .9f;
			musicPlayer.Play ();
			// Turning music on also resets the global listener volume to full.
			AudioListener.volume = 1;

		} else
		{
			// Only the music source is silenced; AudioListener.volume is global and would silence
			// the effects too.
			PlayerPrefs.SetInt ("music", 0);
			musicPlayer.volume = 0;
		}
	}

	public void SetSFX ()
	{
		if (SFXToggle.isOn)
		{
			PlayerPrefs.SetInt ("sfx", 1);
			sfxPlayer.volume = .9f;
		} else
		{
			PlayerPrefs.SetInt ("sfx", 0);
			sfxPlayer.volume = 0;
		}
	}

	public void GoMultiplayer ()
	{
		// Loads the scene at build index 1.
		SceneManager.LoadScene (1);
	}

	public void ChangePlayerName ()
	{
		PlayerPrefs.SetString ("PlayerName", playerName.text);
		// The label is read back from PlayerPrefs, so it shows what was actually stored.
		playerNickName.text = PlayerPrefs.GetString ("PlayerName");

		tick.SetActive (true);
		// Hides the confirmation tick after 5 seconds. Invoke runs on scaled time, so a time scale
		// of 0 would hold the tick on screen.
		Invoke ("FalseTick", 5);

	}

	void FalseTick ()
	{
		tick.SetActive (false);
	}

	/// <summary>
	/// The five quality setters differ only in the level 0–4 that they save, apply and lock in the
	/// button row.
	/// </summary>
	public void SetMobilMaximumQuality ()
	{
		PlayerPrefs.SetInt ("QualityLevel", 4);
		// The true argument applies expensive changes, such as anti-aliasing, at once.
		QualitySettings.SetQualityLevel (4, true);

		qualityLevels [0].interactable = true;
		qualityLevels [1].interactable = true;
		qualityLevels [2].interactable = true;
		qualityLevels [3].interactable = true;
		qualityLevels [4].interactable = false;
	}

	public void SetMobilHighQuality ()
	{
		PlayerPrefs.SetInt ("QualityLevel", 3);
		QualitySettings.SetQualityLevel (3, true);

		qualityLevels [0].interactable = true;
		qualityLevels [1].interactable = true;
		qualityLevels [2].interactable = true;
		qualityLevels [3].interactable = false;
		qualityLevels [4].interactable = true;
	}

	public void SetMobilMediumQuality ()
	{
		PlayerPrefs.SetInt ("QualityLevel", 2);
		QualitySettings.SetQualityLevel (2, true);

		qualityLevels [0].interactable = true;
		qualityLevels [1].interactable = true;
		qualityLevels [2].interactable = false;
		qualityLevels [3].interactable = true;
		qualityLevels [4].interactable = true;
	}

	public void SetMobilLowQuality ()
	{
		PlayerPrefs.SetInt ("QualityLevel", 1);
		QualitySettings.SetQualityLevel (1, true);

		qualityLevels [0].interactable = true;
		qualityLevels [1].interactable = false;
		qualityLevels [2].interactable = true;
		qualityLevels [3].interactable = true;
		qualityLevels [4].interactable = true;
	}

	public void SetMobilMinimumQuality ()
	{
		PlayerPrefs.SetInt ("QualityLevel", 0);
		QualitySettings.SetQualityLevel (0, true);

		qualityLevels [0].interactable = false;
		qualityLevels [1].interactable = true;
		qualityLevels [2].interactable = true;
		qualityLevels [3].interactable = true;
		qualityLevels [4].interactable = true;
	}

	public void ChangeQualityLevel ()
	{
		// Takes Unity's current level as the choice. For example, level 3 unlocks every button,
		// then locks qualityLevels[3] and saves 3. The current level must therefore be a valid
		// index into qualityLevels.
		int qLevel = QualitySettings.GetQualityLevel ();
		qualityLevels [0].interactable = true;
		qualityLevels [1].interactable = true;
		qualityLevels [2].interactable = true;
		qualityLevels [3].interactable = true;
		qualityLevels [4].interactable = true;
		QualitySettings.SetQualityLevel (qLevel, true);
		qualityLevels [qLevel].interactable = false; 
		PlayerPrefs.SetInt ("QualityLevel", qLevel);
	}
}
