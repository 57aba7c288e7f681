using UnityEngine;
using System.Collections;

public class resetCar : MonoBehaviour {

	public GameObject currentCar;
	private float temp, minDist=999999.0f;
	private int point;
	private Transform tempTransform;

	ArrayList pointList = new ArrayList ();
	
	// Use this for initialization
	void Start () {
		for (int i = 0; i < transform.childCount; i++) {
			pointList.Add(transform.GetChild(i));
		}
	}

	public void MyReset(){
		// Kinematic during the move so physics does not act on the repositioned body.
		currentCar.transform.GetComponent<Rigidbody> ().isKinematic = true;
	
		// Picks the child nearest the car; ties keep the lower index because the comparison is
		// strict.
		for (int i = 0; i < pointList.Count; i++) {
			temp = (Vector3.Distance(currentCar.transform.position, ((Transform)pointList[i]).position));
			if(temp<minDist){
				minDist=temp;
				point=i;
			}
		}
		tempTransform = transform.GetChild (point);
		currentCar.transform.position = tempTransform.position;
		currentCar.transform.rotation = Quaternion.Euler (tempTransform.eulerAngles.x, tempTransform.eulerAngles.y, tempTransform.eulerAngles.z);
		// Reset so the next call compares against fresh distances.
		minDist = 999999.0f;
		currentCar.transform.GetComponent<Rigidbody> ().isKinematic = false;
	}
}
