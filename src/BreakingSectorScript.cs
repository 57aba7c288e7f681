/*
 * Acts as a trigger zone that slows AI cars. While an "AI"-tagged collider stays inside, a car at
 * or above minCarSpeed gets hard braking on all wheels and no drive, and inSector is set so its
 * own Move stops changing torque. Below that speed the brakes are released and control returns to
 * the car. Leaving the zone clears the flags and brakes.
 */
using UnityEngine;

public class BreakingSectorScript : MonoBehaviour {

	public float maxBreakTorque;
	public float minCarSpeed;

	private float controlCurrentSpeed;
	private AiCarScript myAiCar;

	void OnTriggerStay (Collider other) {

		if (other.tag == "AI") {
			// Assumes the AiCarScript is on the same object as the tagged collider.
			myAiCar = other.transform.GetComponent<AiCarScript> ();
			controlCurrentSpeed = myAiCar.currentSpeed;
			if (controlCurrentSpeed >= minCarSpeed) {
				myAiCar.inSector = true;

				// Braking is the inspector value times 100, so 30 gives 3000 on each wheel.
				myAiCar.RR.brakeTorque = maxBreakTorque * 100;
				myAiCar.RL.brakeTorque = maxBreakTorque * 100;
				myAiCar.FL.brakeTorque = maxBreakTorque * 100;
				myAiCar.FR.brakeTorque = maxBreakTorque * 100;

				myAiCar.RR.motorTorque = 0;
				myAiCar.RL.motorTorque = 0;
				myAiCar.FL.motorTorque = 0;
				myAiCar.FR.motorTorque = 0;
			} else {
				myAiCar.inSector = false;

				myAiCar.RR.brakeTorque = 0;
				myAiCar.RL.brakeTorque = 0;
				myAiCar.FL.brakeTorque = 0;
				myAiCar.FR.brakeTorque = 0;
			}
			myAiCar.isBreaking = true;

		}

	}

	/// <summary>
	/// Clears both flags and all brakes so the car's own Move resumes driving on its next Update.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if (other.tag == "AI") {
			other.transform.GetComponent<AiCarScript> ().isBreaking = false;
			myAiCar = other.transform.GetComponent<AiCarScript> ();
			myAiCar.inSector = false;
			myAiCar.RR.brakeTorque = 0;
			myAiCar.RL.brakeTorque = 0;
			myAiCar.FL.brakeTorque = 0;
			myAiCar.FR.brakeTorque = 0;
		}

	}
}
