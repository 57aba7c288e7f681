/*
 * Teleports a car to whichever of this object's children lies closest to it. The children serve as
 * reset points and are collected once in Start, so MyReset relies on Start having run first.
 */
using UnityEngine;
using System.Collections;

public class resetCar : MonoBehaviour {

	public GameObject currentCar;
	/// <summary>
	/// minDist starts at a large value so that the first point checked always becomes the nearest.
	/// </summary>
	private float distance, minDist=999999.0f;
	private int point;
	private Transform nearestPoint;

	ArrayList pointList = new ArrayList ();
	
	// Use this for initialization
	void Start () {
		for (int i = 0; i < transform.childCount; i++) {
			// Points are added in child order, so an index into this list is also a valid child
			// index.
			pointList.Add(transform.GetChild(i));
		}
	}

	public void MyReset(){
		currentCar.transform.GetComponent<Rigidbody> ().isKinematic = true;
	
		for (int i = 0; i < pointList.Count; i++) {
			distance = (Vector3.Distance(currentCar.transform.position, ((Transform)pointList[i]).position));
			if(distance<minDist){
				minDist=distance;
				point=i;
			}
		}
		nearestPoint = transform.GetChild (point);
		currentCar.transform.position = nearestPoint.position;
		currentCar.transform.rotation = Quaternion.Euler (nearestPoint.eulerAngles.x, nearestPoint.eulerAngles.y, nearestPoint.eulerAngles.z);
		// Restores the large starting value so that the next reset searches from scratch.
		minDist = 999999.0f;
		currentCar.transform.GetComponent<Rigidbody> ().isKinematic = false;
	}
}
