/*
 * Copies izlenecek's position onto this object every frame, but not its rotation.
 */
using UnityEngine;

public class izle : MonoBehaviour {

    public Transform izlenecek;

	void Start () {
		
	}
	

	void Update () {
        transform.position = izlenecek.position;
	}

}
