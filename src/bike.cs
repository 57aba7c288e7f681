/*
 * Drives a physics bike from keyboard input each frame. The Z limits on the front wheel's and
 * handlebar's ConfigurableJoints narrow toward 3 above a speed threshold and widen toward 30 below
 * it. A and D ease both joints' target rotations to steer, releasing eases them straight, and all
 * three cases may add speed-scaled yaw torque or freeze the body's Y rotation. W and S spin the
 * rear wheel and OnTeker1 forward or backward, and the camera's field of view widens with speed.
 */
using UnityEngine;

public class bike : MonoBehaviour {
	Vector3 startAngles;
	public float jointdeger;

	Vector3 cam;

    public Transform OnTeker, OnTeker1, ArkaTeker;

    public float speed;
    public Transform Mesh, pedal, direksiyon;
    public Transform[] sollar,saglar;

    // Use this for initialization
     void Start() {
		jointdeger = 30 ;
		startAngles = Mesh.transform.localEulerAngles;
		// Raising maxAngularVelocity to 100 lets the driven wheels spin faster than the Rigidbody
		// default cap.
		ArkaTeker.GetComponent<Rigidbody>().maxAngularVelocity = 100;
		OnTeker1.GetComponent<Rigidbody>().maxAngularVelocity = 100;
	
	
	}
	void FixedUpdate(){
	}
    // Update is called once per frame
    void Update() {
        



		// The limit is built from jointdeger as it stood at frame start; only the slow branch
		// copies the stepped value in before assigning it.
		SoftJointLimit calculatedLimit = new SoftJointLimit ();
		calculatedLimit.limit = jointdeger;
		calculatedLimit.bounciness = 0f;



		// The speed is scaled by 3.06 before being compared with 25; for example, 9 units per
		// second gives 27.5 and takes the narrowing branch.
		if(Mesh.GetComponent<Rigidbody>().velocity.magnitude*3.06f >25){
			// MoveTowards shifts jointdeger by at most 15 per second, so narrowing from 30 to 3
			// takes 1.8 seconds.
			jointdeger = Mathf.MoveTowards (jointdeger, 3,15 *  Time.deltaTime);
			OnTeker.GetComponent<ConfigurableJoint> ().angularZLimit = calculatedLimit;
			direksiyon.GetComponent<ConfigurableJoint> ().angularZLimit = calculatedLimit;
		}

		else 
		{
			jointdeger = Mathf.MoveTowards (jointdeger, 30,15 *  Time.deltaTime);
			calculatedLimit.limit=jointdeger;
			OnTeker.GetComponent<ConfigurableJoint> ().angularZLimit = calculatedLimit;
			direksiyon.GetComponent<ConfigurableJoint> ().angularZLimit = calculatedLimit;
		}

		// The target is 60 plus half the scaled speed, so 10 units per second gives 60 + 15.3 =
		// 75.3, and Lerp eases toward it.
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView,60f+Mesh.GetComponent<Rigidbody>().velocity.magnitude*3.06f/2,15*Time.deltaTime);

		// This logs speed multiplied by 3.6, a different factor from the 3.06 used above.
		Debug.Log (Mesh.GetComponent<Rigidbody> ().velocity.magnitude*(3.6f));
		ConfigurableJoint onTekerJoint = OnTeker.GetComponent<ConfigurableJoint> ();
		ConfigurableJoint direksiyonJoint = direksiyon.GetComponent<ConfigurableJoint> ();
		if (Input.GetKey(KeyCode.A))

		{
			// The target (0,0,1,1) is a 90 degree turn about Z once normalized, and a Slerp factor
			// of deltaTime moves a fraction of the way each frame.
			onTekerJoint.targetRotation = Quaternion.Slerp(onTekerJoint.targetRotation, new Quaternion(0, 0, 1, 1), Time.deltaTime);
			direksiyonJoint.targetRotation = Quaternion.Slerp (direksiyonJoint.targetRotation, new Quaternion (0, 0, 1, 1), Time.deltaTime);
			// Because && binds tighter than ||, torque is added when yaw is below 30 or from 180
			// through 360; between 30 and 180 the Y rotation is frozen instead.
			if(Mathf.Abs (Mesh.localEulerAngles.y) % 360 < 30 || Mathf.Abs (Mesh.localEulerAngles.y) % 360 >= 180 && Mathf.Abs (Mesh.localEulerAngles.y) % 360 <= 360) {
				Mesh.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				// Torque scales with speed, so a stationary bike gets no yaw torque.
				Mesh.GetComponent<Rigidbody> ().AddRelativeTorque (0, 6.5e8f * Mesh.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime, 0);
			} else {
				Mesh.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotationY;
			}


		}
		else if(Input.GetKey(KeyCode.D))
		{
			onTekerJoint.targetRotation = Quaternion.Slerp(onTekerJoint.targetRotation, new Quaternion(0, 0, -1, 1), Time.deltaTime);
			direksiyonJoint.targetRotation = Quaternion.Slerp (direksiyonJoint.targetRotation, new Quaternion (0, 0, -1, 1), Time.deltaTime);

			// This mirrors the A case: torque applies when yaw is above 330 or from 0 through 180,
			// and Y rotation is frozen between 180 and 330.
			if(Mathf.Abs (Mesh.localEulerAngles.y) % 360 > 330 || Mathf.Abs (Mesh.localEulerAngles.y) % 360 >= 0 && Mathf.Abs (Mesh.localEulerAngles.y) % 360 <= 180) {
				Mesh.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				Mesh.GetComponent<Rigidbody> ().AddRelativeTorque (0, -6.5e8f * Mesh.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime, 0);
			} else {
				Mesh.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotationY;
			}



		}
		else
		{
			// With no steering key pressed, both joints ease back to identity 15 times faster than
			// they steer.
			onTekerJoint.targetRotation = Quaternion.Slerp(onTekerJoint.targetRotation, new Quaternion(0, 0, 0, 1), 15*Time.deltaTime);
			direksiyonJoint.targetRotation = Quaternion.Slerp (direksiyonJoint.targetRotation, new Quaternion (0, 0, 0, 1),15* Time.deltaTime);

			// Yaw from 10 to 180 gets negative torque and yaw from 190 to 350 gets positive
			// torque, pushing toward 0; within 10 of 0, or from 180 to 190, Y rotation is frozen.
			if(Mathf.Abs (Mesh.localEulerAngles.y) % 360 <180 && Mathf.Abs (Mesh.localEulerAngles.y) % 360 >10)
			{
				Mesh.GetComponent<Rigidbody> ().AddRelativeTorque (0, -5.5e7f * Mesh.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime,0);	
				Mesh.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			}
			else if(Mathf.Abs (Mesh.localEulerAngles.y) % 360 >190 && Mathf.Abs (Mesh.localEulerAngles.y) % 360 <350)
			{
				Mesh.GetComponent<Rigidbody> ().AddRelativeTorque (0, 5.5e7f * Mesh.GetComponent<Rigidbody>().velocity.magnitude * Time.deltaTime,0);	
				Mesh.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
			}
			else {

				Mesh.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotationY;
			}
		
		}



		if(Input.GetKey(KeyCode.W))
		{
			// Both torques use ArkaTeker's up axis, so OnTeker1 is driven about the rear wheel's
			// axis.
			ArkaTeker.GetComponent<Rigidbody> ().AddTorque (speed*ArkaTeker.transform.up*Time.deltaTime, ForceMode.Force);
			OnTeker1.GetComponent<Rigidbody> ().AddTorque (speed*ArkaTeker.transform.up*Time.deltaTime, ForceMode.Force);


		}

		else if (Input.GetKey (KeyCode.S)) {
			ArkaTeker.GetComponent<Rigidbody> ().AddTorque (-speed*ArkaTeker.transform.up*Time.deltaTime, ForceMode.Force);
			OnTeker1.GetComponent<Rigidbody> ().AddTorque (-speed*ArkaTeker.transform.up*Time.deltaTime, ForceMode.Force);

		
		}
       
}
}
