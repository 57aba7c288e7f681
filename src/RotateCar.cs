/*
 * Spins the object each frame around the world up axis through its own position, at turnSpeed
 * degrees per second scaled by Time.deltaTime.
 */
using UnityEngine;

public class RotateCar : MonoBehaviour
{
	private Vector3 zero;

	private Vector3 theSpeed;

	private Vector3 avgSpeed;

	private bool isDragging;

	private Vector3 targetSpeedX;

	private float rotationSpeed = 5f;

	private float lerpSpeed = 1f;

	/// <summary>
	/// At the default 20, one full turn takes 18 seconds.
	/// </summary>
	public float turnSpeed = 20f;

	private void OnMouseDown()
	{
		isDragging = true;
	}

	private void LateUpdate()
	{
		transform.RotateAround(transform.position, Vector3.up, turnSpeed * Time.deltaTime);
	}
}
