/*
 * Spawns the player's chosen car from Resources at spawnPoint. It wires the car into the
 * dashboard, follow camera, back camera, minimap, restart logic and race scenario, then applies
 * the car's saved engine, brake, speed, NOS and turbo values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoadCarScript : MonoBehaviour
{

	public Transform spawnPoint;
	public Transform myRestartPoints;
	public Transform myRestartPoints2;
	public GameSenarioScript myGameSenario;

	public RCC_DashboardInputs rccDashboard;

	public SmoothFollow mainCamera;
	public MiniMapFollowTarget miniMapFollowTarget;
	public GameObject followTargetSnow;
	GameObject currentCar;
	GameObject myBackCamera;

	void Start ()
	{
		// The minimap stays off until its target is set near the end of Start.
		miniMapFollowTarget.gameObject.SetActive (false);

		// The prefab path is the saved index; for example, currentCar 3 loads "OY_CarResource/3".
		currentCar = Instantiate (Resources.Load ("OY_CarResource/" + PlayerPrefs.GetInt ("currentCar"), typeof(GameObject))) as GameObject;
		currentCar.transform.position = spawnPoint.position;
		currentCar.transform.rotation = spawnPoint.rotation;

		// Only direct children are searched; if none is named BackCamera, myBackCamera stays null.
		for (int i = 0; i < currentCar.transform.childCount; i++)
		{
			if (currentCar.transform.GetChild (i).name == "BackCamera")
			{
				myBackCamera = currentCar.transform.GetChild (i).gameObject;
			}
		}

		rccDashboard.carController = currentCar.GetComponent<RCC_CarControllerV3> ();

		currentCar.AddComponent<LookBackCamera> ().backCamera = myBackCamera;
		currentCar.GetComponent<LookBackCamera> ().mainCamera = mainCamera.gameObject;

		currentCar.AddComponent<SideWayTrigger> ();
		// Scene "5" takes its restart point from myRestartPoints2.
		if (SceneManager.GetActiveScene ().name != "5")
		{
			currentCar.GetComponent<SideWayTrigger> ().restartPoint = myRestartPoints;
		} else
		{
			currentCar.GetComponent<SideWayTrigger> ().restartPoint = myRestartPoints2;
		}
		currentCar.GetComponent<SideWayTrigger> ().myGameSenarioScript = myGameSenario;
		// The player car fills slot 3, so OpponentRacer needs at least four entries.
		myGameSenario.OpponentRacer [3] = currentCar.transform;

		// Upgrade keys are prefixed with the car index, e.g. "3maxSpeed", and a missing float key
		// reads as 0.
		currentCar.GetComponent<RCC_CarControllerV3> ().engineTorque = PlayerPrefs.GetFloat (PlayerPrefs.GetInt ("currentCar") + "maxEngineTorque");
		currentCar.GetComponent<RCC_CarControllerV3> ().brakeTorque = PlayerPrefs.GetFloat (PlayerPrefs.GetInt ("currentCar") + "maxBreakTorque");
		currentCar.GetComponent<RCC_CarControllerV3> ().maxspeed = PlayerPrefs.GetFloat (PlayerPrefs.GetInt ("currentCar") + "maxSpeed");
		// Zero or a missing key turns the feature off; any other value turns it on.
		if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("currentCar") + "Nos") == 0)
		{
			currentCar.GetComponent<RCC_CarControllerV3> ().useNOS = false;
		} else
		{
			currentCar.GetComponent<RCC_CarControllerV3> ().useNOS = true;
		}
		if (PlayerPrefs.GetInt (PlayerPrefs.GetInt ("currentCar") + "turbo") == 0)
		{
			currentCar.GetComponent<RCC_CarControllerV3> ().useTurbo = false;
		} else
		{
			currentCar.GetComponent<RCC_CarControllerV3> ().useTurbo = true;
		}

		currentCar.SetActive (true);
		mainCamera.target = currentCar.transform;
		miniMapFollowTarget.target = currentCar.transform;
		miniMapFollowTarget.gameObject.SetActive (true);

		if (SceneManager.GetActiveScene ().name == "7")
		{
			followTargetSnow.GetComponent<FollowTarget> ().target = currentCar.transform;
		}
	}

}
