using UnityEngine;
using System.Collections;

[AddComponentMenu("Camera-Control/Smooth Follows")]
public class SmoothFollow : MonoBehaviour
{
	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	/// <summary>
	/// Damping values scale Time.deltaTime inside Lerp, so higher means the camera catches up
	/// faster; at 60 fps, 2.0 closes about 3% of the height gap per frame.
	/// </summary>
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
    RCC_CarControllerV3 carController;
    //camera damping
    public int lerpSpeed = 10;
	//opsions
	public bool lookingBack;
    //internal global variables
    IEnumerator coroutine;
    public Transform lookBackTarget;
    float effectDist, speed;
    Camera cam;
    Transform playerCar;
    Rigidbody myRb;
    float saveDistance = 6f;
    internal float targetFieldOfView = 65;
    bool temp;
    
	// Use this for initialization
	void Start()
    {
        // Door lookup waits two seconds, giving the player car time to exist in the scene before
        // the search runs.
        coroutine = WaitAndFindDoor(2.0f);
        StartCoroutine(coroutine);
    }
    
    IEnumerator WaitAndFindDoor(float waitTime)
    {     
        yield return new WaitForSeconds(waitTime);
        // Only a door parented directly under the object tagged "Player" is taken; if several
        // match, the last one found wins.
        for(int i=0; i < GameObject.FindGameObjectsWithTag("door").Length; i++)
        {    
        	if(GameObject.FindGameObjectsWithTag("door")[i].transform.parent.tag == "Player")
        	{
	        	lookBackTarget = GameObject.FindGameObjectsWithTag("door")[i].transform;
	        	// target must already be set here, or GetComponent throws.
	        	carController = target.GetComponent<RCC_CarControllerV3>();
        	}
        }
    }

    // Update is called once per frame
    void LateUpdate()
	{
		//if looking front
		if(lookingBack == false)
		{
			// Early out if we don't have a target
		    if (!target)
		        return;

		    // Calculate the current rotation angles
		    var wantedRotationAngle = target.eulerAngles.y;
		    var wantedHeight = target.position.y + height;
		    var currentRotationAngle = transform.eulerAngles.y;
		    var currentHeight = transform.position.y;

		    // Damp the rotation around the y-axis
		    currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		    // Damp the height
		    currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		    // Convert the angle into a rotation
		    var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

		    // Set the position of the camera on the x-z plane to:
		    // distance meters behind the target
		    transform.position = target.position;
		    // Only yaw is used, so the camera stays level behind the car even when the car pitches
		    // or rolls.
		    transform.position -= currentRotation * Vector3.forward * distance;
		    // Set the height of the camera
		    transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		    // Always look at the target
		    transform.LookAt(target);
		}
	}

}
