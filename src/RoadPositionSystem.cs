using UnityEngine;
using System.Collections;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds a trigger wall at each checkpoint, ranks the cars by progress every frame and assigns
/// their position labels.
/// </summary>
public class RoadPositionSystem : MonoBehaviour
{

	
	[Header("Checkpoints")]
	[Space(10)]
	public Transform directionForTheStartCheckPoint;
	public GameObject[] checkPoints;
	public Transform directionForTheFinishCheckPoint;
	public CarHandler[] cars;
	
	[Header("Collider prefab")]
	[Space(10)]
	public GameObject colliderPrefab;
	
	[Header("Lap Mode Configuration")]
	[Space(10)]
	public bool isLap;

	public int numbersOfLaps;

	[Header("Postion labels source")]
	[Space(10)]
	public Sprite[] positionLabels;
	private string[] positions;

	[HideInInspector]
	public Transform[] roadPoints;

	private IEnumerator coroutine;

    public Text positionNumber;


    private float explosionRadius=1f;

	void Start ()
	{
		// In this one scene no walls are built automatically. FindForMulti builds them when it is
		// called.
		if(SceneManager.GetActiveScene ().name != "RCC City Photon")
		{
			coroutine = WaitAndBuildWalls(1.0f);
			StartCoroutine(coroutine);
		}
		
	}

	

	public void FindForMulti()
	{
		cars = FindObjectsOfType<CarHandler> ();
		// The start direction goes before the checkpoints and the finish direction after them, so
		// every checkpoint has neighbours at i-1 and i+1. With 4 checkpoints there are 6 entries
		// and walls at 1 to 4.
		roadPoints = new Transform[checkPoints.Length+2];
		roadPoints [0] = directionForTheStartCheckPoint;
		roadPoints [roadPoints.Length-1] = directionForTheFinishCheckPoint;

		for (int i = 1; i < roadPoints.Length-1; i++) {
			roadPoints [i] = checkPoints [i-1].transform;
		}

		for(int i=1;i<roadPoints.Length-1;i++){
			// colliderPrefab must carry a MeshRenderer and a RoadWall, or the lines below throw.
			GameObject c= Instantiate(colliderPrefab);
			c.GetComponent<MeshRenderer>().enabled = false;
			c.transform.position = roadPoints[i].transform.position;
			//get angle in Y axis between current and next "point"
			//vector to the next point "from current"
			Vector3 p1p2 = roadPoints[i+1].transform.position - roadPoints[i].transform.position;
			//vector to the previous point "from current"
			Vector3 p1p0 = roadPoints[i-1].transform.position - roadPoints[i].transform.position;
			float angle = Vector3.Angle(p1p2, p1p0);
			Vector3 rot= c.transform.rotation.eulerAngles;
			rot.y -= angle / 2;
			//setting the rotation towards previous point to prevent car cutting the turn on collider
			c.transform.LookAt(roadPoints[i-1]);
			RoadWall r= c.GetComponent<RoadWall>();
			// Wall indices are 1-based to match roadPoints, so the first checkpoint is wall 1.
			r.setWallIndex(i);
			// The checkpoint entry is replaced by the spawned wall. The finish line, the
			// checkpoint count and gizmo naming all see walls from here on.
			checkPoints[i-1]=c;


		}



	}

	IEnumerator WaitAndBuildWalls(float waitTime) {
		// Cars are collected once, one second after Start. A CarHandler that appears later is
		// never ranked.
		yield return new WaitForSeconds(waitTime);
		if(!isLap)
		{
			numbersOfLaps = 0;
		}
		
		cars = FindObjectsOfType<CarHandler> ();
		roadPoints = new Transform[checkPoints.Length+2];
		roadPoints [0] = directionForTheStartCheckPoint;
		roadPoints [roadPoints.Length-1] = directionForTheFinishCheckPoint;

		for (int i = 1; i < roadPoints.Length-1; i++) {
			roadPoints [i] = checkPoints [i-1].transform;
		}

		for(int i=1;i<roadPoints.Length-1;i++){
			GameObject c= Instantiate(colliderPrefab);
			c.GetComponent<MeshRenderer>().enabled = false;
			c.transform.position = roadPoints[i].transform.position;
			//get angle in Y axis between current and next "point"
			//vector to the next point "from current"
			Vector3 p1p2 = roadPoints[i+1].transform.position - roadPoints[i].transform.position;
			//vector to the previous point "from current"
			Vector3 p1p0 = roadPoints[i-1].transform.position - roadPoints[i].transform.position;
			float angle = Vector3.Angle(p1p2, p1p0);
			Vector3 rot= c.transform.rotation.eulerAngles;
			rot.y -= angle / 2;
			//setting the rotation towards previous point to prevent car cutting the turn on collider
			c.transform.LookAt(roadPoints[i-1]);
			RoadWall r= c.GetComponent<RoadWall>();
			r.setWallIndex(i);
			checkPoints[i-1]=c;
			Debug.DrawLine (c.transform.position, c.transform.position + c.transform.forward.normalized * 50, Color.blue);
		}
		//first checkPoint from array is the line where we want to close lap
		if (checkPoints.Length != 0)
		{
			if (isLap)
			{
				// In lap mode the first wall closes each lap. Otherwise the last wall is the
				// finish.
				FinishLine f = checkPoints[0].AddComponent<FinishLine>();
				f.numbersOfLaps = numbersOfLaps;
				f.isLap = true;

			}
			else
			{
				checkPoints[checkPoints.Length - 1].AddComponent<FinishLine>();//adding the finish line script to the last imaginary road wall
			}
		}
	}
	

	void Update ()
	{
		// The cars are sorted in place so the leader is at index 0, which the labels and
		// GetPositionsList both depend on.
		Array.Sort(cars, CompareCarPos);

		updatePositionLabels();



	}

	void OnDrawGizmos (){
       
        if (roadPoints.Length > 1) {
            for (int i = 0; i < checkPoints.Length; i++)
            {
                // A checkpoint whose name does not end in a digit gets its 1-based index appended,
                // so "Wall" becomes "Wall3".
                if (checkPoints[i].name.ToCharArray()[checkPoints[i].name.Length-1] < '0' || checkPoints[i].name.ToCharArray()[checkPoints[i].name.Length - 1] > '9')
                {
                    checkPoints[i].name +=(i + 1);
                }
            }
		}


	}

	
	public int getNumbersOfCheckPoints(){
		return checkPoints.Length;
	}

	//prepare an string array which hold cars list
	public string[] GetPositionsList()
	{
		// The same array is reused while the car count stays the same, so callers see it
		// overwritten every frame.
		if (positions == null || positions.Length != cars.Length)
		{
			positions = new string[cars.Length];
		}
		for (int i = 0; i < cars.Length; i++)
		{
			positions[i] = cars[i].name;
		}
		return positions;
	}

	//updates position labels for the cars based on cars list
	private void updatePositionLabels()
	{
		// There must be one sprite per car, with index 0 for first place. If there are fewer
		// sprites, no label changes.
		if (cars.Length <= positionLabels.Length)
		{
			for (int i = 0; i < cars.Length; i++)
			{
                if (cars[i].PosLabelController != null)
                {
                    PositionLabelController label = cars[i].PosLabelController;
                    label.setNewSprite(positionLabels[i]);
                    if (cars[i].tag=="Player")
                    {
                        // Shows the 1-based place of the car tagged Player.
                        positionNumber.text = (i + 1).ToString();
                    }
                }
				

			}
		}
		else
		{
			Debug.LogWarning("Can't find position label for this number of cars " + cars.Length);
		}

	}

	//method to define comparation of 2 cars
	private int CompareCarPos(CarHandler a, CarHandler b)
	{
		// Cars with more laps rank ahead, then those with a higher last wall index, then the one
		// further along a's road direction. A negative result puts a first.
		if (a.currentLap < b.currentLap)
		{
			return 1;
		}
		if(a.currentLap > b.currentLap)
		{
			return -1;
		}
		if (a.getLastPtIndex() < b.getLastPtIndex())
		{
			return 1;
		}
		if (a.getLastPtIndex() > b.getLastPtIndex())
		{
			return -1;
		}
		//if 2 cars has the same index ,compare who is further
		if (a.getLastPtIndex() == b.getLastPtIndex())
        {
			Vector3 fwddir = a.getRoadDirection();
			Vector3 diff = a.gameObject.transform.position - b.gameObject.transform.position;
			// A positive dot product means a is ahead of b along the road, which returns -1.
			float angle = Vector3.Dot(fwddir, diff);
			//if car a infront of car b then it means that a is less position then  b
			if (angle < 0.0f)
			{
				return 1;
			}
			if (angle > 0.0f)
			{
				return -1;
			}
			if (Mathf.Approximately(angle, 0.0f))
			{
				return 0;
			}



		}
		return 1;
	}
}
