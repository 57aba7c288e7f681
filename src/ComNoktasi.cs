using UnityEngine;

public class ComNoktasi : MonoBehaviour {
    public Transform Com;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Com's localPosition is used directly as the body-space center of mass.
        GetComponent<Rigidbody>().centerOfMass = Com.localPosition;
	}
}
