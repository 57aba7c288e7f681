/*
 * Drives an AI car along a looping waypoint route using Unity wheel colliders. Start collects the
 * route's child transforms and sets the rigidbody's centre of mass. Each frame, Update steers
 * toward the current waypoint (unless sensorHits is nonzero) and then applies drive or brake
 * torque. LateUpdate turns and spins the wheel meshes to match the colliders. The raycast methods
 * Sensors and OnlyStopSensor, and the external braking sectors (through inSector), can take over
 * steering or braking.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AiCarScript : MonoBehaviour {

	public float maxSteer= 25f;
	public Vector3 CenterOfMass;
	/// <summary>
	/// The driving route is read from nodes, not from this list.
	/// </summary>
	public ArrayList path;
	public Transform pathGroup;
	public float distFromPath= 20f;
	public WheelCollider FL;
	public WheelCollider FR;
	public WheelCollider RL;
	public WheelCollider RR;
	public float maxTorque= 0.4f;
	public float topSpeed= 150f;
	public float decellarationSpeed= 10f;

	/// <summary>
	/// Index into nodes of the waypoint being driven toward; wraps back to 0 after the last one.
	/// </summary>
	public int currentPathObj= 0;
	public float currentSpeed;
	/// <summary>
	/// Set from outside by BreakingSectorScript; while true, Move leaves the wheel torques alone.
	/// </summary>
	public bool isBreaking;
	public bool inSector;
	private int sensorHits;
	private Rigidbody myRigid;
	List<Transform> nodes= new List<Transform> ();
	public float testSteer;
	private Vector3 steerVector;
	public float avoidSpeed= 10f;
	private float newSteer;
	private Transform thePath;
	[Header ("----Sensors----")]
	public float sensorLenght= 5f;
	public float sensorHeight= 1f;
	public float stopSendorSideDist= 1f;
	public float frontSensorSideDist;
	public float frontSensorStarPoint= 5;
	public float frontSensorAngle= 30f;
	public float sidewaySensorLenght= 5f;
	Vector3 pos;
	Vector3 pos2;
	RaycastHit hit;
	Vector3 rightAngle;
	Vector3 leftAngle;
	public float avoidSenstivity;

	/// <summary>
	/// Ordered FL, FR, RL, RR to match the colliders in SteerMapping; all four entries must be
	/// assigned.
	/// </summary>
	public Transform[] steerMesh= new Transform[4];
	public float steerTurnSpeed= 10f;
	private bool stopSensor;
	public Transform sensorCikis;
	public Transform sensorCikis2;

	void Start () {

		GetComponent<Rigidbody> ().centerOfMass= CenterOfMass;
		myRigid = GetComponent<Rigidbody> ();

		GetPath ();

	}

	void Update () {

		// While any sensor hit is counted, path steering is skipped so the avoidance steer angle is
		// not overwritten.
		if(sensorHits == 0)
		{
			GetSteer ();
		}
		 Move ();

	}

	void LateUpdate()
	{
		// steer mapping
		  SteerMapping();
	}
	/// <summary>
	/// Copies each front collider's steer angle onto the front meshes' local yaw, offset by their
	/// current z angle. It then spins all four meshes about local x by rpm/60*360*deltaTime
	/// degrees; at 120 rpm and a 0.02 s frame that is 14.4 degrees.
	/// </summary>
	void SteerMapping()
	{
		steerMesh [0].localEulerAngles = new Vector3 (steerMesh [0].localEulerAngles.x, FL.steerAngle - steerMesh [0].localEulerAngles.z, steerMesh [0].localEulerAngles.z);
		steerMesh[1].localEulerAngles= new Vector3(steerMesh[1].localEulerAngles.x, FR.steerAngle - steerMesh[1].localEulerAngles.z, steerMesh[1].localEulerAngles.z);
		steerMesh [0].Rotate (FL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		steerMesh [1].Rotate (FR.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		steerMesh [2].Rotate (RL.rpm / 60 * 360 * Time.deltaTime, 0, 0);
		steerMesh [3].Rotate (RR.rpm / 60 * 360 * Time.deltaTime, 0, 0);

	}



	void GetPath()
	{
		
		// GetComponentsInChildren also returns pathGroup itself and any grandchildren; the loop
		// keeps all but the root, in hierarchy order.
		Transform[] pathTransforms= pathGroup.GetComponentsInChildren<Transform> ();
		nodes= new List<Transform> ();

		for (int i = 0; i < pathTransforms.Length; i++) {
			if(pathTransforms[i] != pathGroup.transform)
			{
				nodes.Add (pathTransforms [i]);
			}
		}
		for (int i = 0; i < nodes.Count; i++) {
			Vector3 currentNode= nodes [i].position;
			Vector3 previousNode= Vector3.zero;

			if (i > 0) {
				previousNode= nodes [i - 1].position;
			} else if(i == 0 && nodes.Count > 1)
			{
				previousNode= nodes [nodes.Count - 1].position;
			}


		}
	}
	void GetSteer()
	{
		// Needs at least one node, since currentPathObj indexes nodes directly.
		thePath = nodes [currentPathObj];
		// The target is projected to the car's own height so steering depends only on horizontal
		// offset.
		steerVector = transform.InverseTransformPoint (new Vector3 (thePath.position.x, transform.position.y, thePath.position.z));
		// x/magnitude is the sine of the angle to the target. A target at local (5,0,5) gives
		// 0.707, times maxSteer 25 is about 17.7 degrees. Lerp eases toward that angle at a rate
		// set by steerTurnSpeed.
		newSteer = Mathf.Lerp (newSteer, maxSteer * (steerVector.x / steerVector.magnitude), Time.deltaTime * steerTurnSpeed);
		FL.steerAngle = newSteer;
		FR.steerAngle = newSteer;

		// The next waypoint is chosen once the car is within distFromPath of the current one.
		if (steerVector.magnitude <= distFromPath) {
			currentPathObj++;
			if(currentPathObj>= nodes.Count)
			{
				currentPathObj= 0;
			}
		}



	}

	void Move()
	{
		// WheelCollider radius is in metres and rpm is revolutions per minute, so this is km/h.
		// Radius 0.4 at 500 rpm gives 2*pi*0.4*500*60*0.001, about 75.4, rounded to 75.
		currentSpeed= 2 * Mathf.PI * RR.radius * RR.rpm * 60 * 0.001f;
		currentSpeed= Mathf.Round (currentSpeed);

		// Drive while at or under topSpeed. When a sector or the stop sensor holds the car,
		// neither branch runs, so their brake settings stand.
		if (currentSpeed <= topSpeed && !inSector && !stopSensor) {

			RL.brakeTorque = 0f;
			RR.brakeTorque= 0f;

			RL.motorTorque= maxTorque;
			RR.motorTorque= maxTorque;

		} else if(!inSector && !stopSensor){
			RL.motorTorque= 0f;
			RR.motorTorque= 0f;

			RL.brakeTorque = decellarationSpeed;
			RR.brakeTorque= decellarationSpeed;
		}
	}
	 
	/// <summary>
	/// Two rays from points ahead of sensorCikis and sensorCikis2 look only at the "Tetikle" layer.
	/// A hit brakes all four wheels at 50000 and sets stopSensor, which suspends Move. No hit
	/// releases all brakes.
	/// </summary>
	void OnlyStopSensor()
	{
		// Reset each call, so sensorHits here is either 0 or 1.
		sensorHits = 0;
		pos = new Vector3 (sensorCikis.position.x, sensorCikis.position.y, sensorCikis.position.z);
		pos += sensorCikis.forward * frontSensorStarPoint;
		pos2 = new Vector3 (sensorCikis2.position.x, sensorCikis2.position.y, sensorCikis2.position.z);
		pos2 += sensorCikis2.forward * frontSensorStarPoint;
		if (Physics.Raycast (pos, transform.forward, out hit, sensorLenght,1 << LayerMask.NameToLayer("Tetikle")) || Physics.Raycast (pos2, transform.forward, out hit, sensorLenght,1 << LayerMask.NameToLayer("Tetikle"))
			) {
			stopSensor = true;
			sensorHits++;
			RL.motorTorque= 0f;
			RR.motorTorque= 0f;
			FR.motorTorque= 0f;
			FL.motorTorque= 0f;
			RL.brakeTorque= 50000f;
			RR.brakeTorque= 50000f;
			FR.brakeTorque= 50000f;
			FL.brakeTorque= 50000f;


		} else {
			stopSensor= false;
			RL.brakeTorque = 0f;
			RR.brakeTorque = 0f;
			FR.brakeTorque = 0f;
			FL.brakeTorque= 0f;
		}


	}

	void Sensors()
	{
		// Negative values steer left and positive values steer right, because they become a
		// negative or positive steer angle.
		avoidSenstivity= 0f;
		sensorHits = 0;
		rightAngle = Quaternion.AngleAxis (frontSensorAngle, transform.up) * transform.forward;

		leftAngle = Quaternion.AngleAxis (-frontSensorAngle, transform.up) * transform.forward;

		pos = transform.position;
		pos += transform.forward * frontSensorStarPoint;
		pos += transform.up;
		// Centre ray: an obstacle dead ahead brakes the rear wheels but adds no steering. Objects
		// tagged "Terrain" are ignored by every ray.
		if (Physics.Raycast (pos, transform.forward, out hit, sensorLenght)) {
			if (hit.transform.tag != "Terrain") {
				sensorHits++;
				RL.brakeTorque = decellarationSpeed;
				RR.brakeTorque = decellarationSpeed;
			}
		} else {
			RL.brakeTorque = 0f;
			RR.brakeTorque = 0f;
		}
		pos += transform.right * frontSensorSideDist;
		// Right front ray: a straight hit counts -1, otherwise the right-angled ray counts -0.5,
		// pushing the car left.
		if (Physics.Raycast (pos, transform.forward, out hit, sensorLenght)) {
			if (hit.transform.tag != "Terrain") {
				sensorHits++;
				avoidSenstivity -= 1f;
			}
		} else if (Physics.Raycast (pos, rightAngle, out hit, sensorLenght)) {
			if (hit.transform.tag != "Terrain") {
				avoidSenstivity -= 0.5f;
				sensorHits++;
			}
		}

		// Rebuilt from scratch because pos was shifted right above; this is the mirrored left
		// sensor.
		pos = transform.position;
		pos += transform.forward * frontSensorStarPoint;
		pos += transform.up;
		pos -= transform.right * frontSensorSideDist;
		if (Physics.Raycast (pos, transform.forward, out hit, sensorLenght)) {
			if (hit.transform.tag != "Terrain") {
				sensorHits++;

				avoidSenstivity += 1f;
			}
		}else if (Physics.Raycast (pos, leftAngle, out hit, sensorLenght)) {
			if (hit.transform.tag != "Terrain") {
				sensorHits++;
				avoidSenstivity += 0.5f;
			}
		}

		if (Physics.Raycast (transform.position, transform.right, out hit, sidewaySensorLenght)) {
			if (hit.transform.tag != "Terrain") {
				sensorHits++;
				avoidSenstivity -= 1f;
			}
		}
		if (Physics.Raycast (transform.position, -transform.right, out hit, sidewaySensorLenght)) {
			if (hit.transform.tag != "Terrain") {
				sensorHits++;
				avoidSenstivity += 1f;
			}
		}
		// When the left and right pulls cancel or nothing set a direction, the left sensor is
		// re-cast and the side is chosen by the sign of the hit normal's world x.
		if (avoidSenstivity == 0) {
			if (Physics.Raycast (pos, transform.forward, out hit, sensorLenght)) {
				if (hit.transform.tag != "Terrain") {
					if (hit.normal.x < 0) {
						avoidSenstivity = -1f;
					} else {
						avoidSenstivity = 1f;
					}
				}
		}
		}

		// Avoidance steering is applied only when a ray hit something; Update then skips GetSteer
		// while sensorHits stays nonzero.
		if (sensorHits != 0) {
			AvoidSteer (avoidSenstivity);
		}


		}

	void AvoidSteer(float senstivity)
	{
		// Scales the summed sensitivity into degrees: avoidSpeed 10 with a right-front and
		// right-side hit (-2) gives -20.
		FL.steerAngle = avoidSpeed * senstivity;
		FR.steerAngle = avoidSpeed *  senstivity;
	}


}
