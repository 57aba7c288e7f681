/*
 * Declares a Rigidbody reference and four wheel transform slots, with no behaviour.
 */
using UnityEngine;

public class AlwaysTurns : MonoBehaviour {
	private Rigidbody myRigid;
	public Transform[] steerMesh= new Transform[4];
}
