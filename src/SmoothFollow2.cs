/*
 * Makes this camera trail a target every frame, easing toward a point above and behind it and
 * turning to face it.
 */
using UnityEngine;

public class SmoothFollow2 : MonoBehaviour
{

    public Transform target;
    public GameObject luncher;

    /// <summary>
    /// Offsets in the target's local space: distance back along its forward axis and height along
    /// its up axis.
    /// </summary>
    public float distance = 3.0f;
    public float height = 3.0f;
    public float damping = 5.0f;
    public bool smoothRotation = true;
    public float rotationDamping = 10.0f;
    bool follow = true;


    void Update()
    {
        // The Lerp factor is Time.deltaTime * damping. With damping 5 at 60 fps, the camera covers
        // about 8% of the remaining gap each frame.
        if (follow)
        {
            // Calculate the wanted position behind the target
            Vector3 wantedPosition = target.TransformPoint(0, height, -distance);

            // Damp the position

            transform.position = Vector3.Lerp(transform.position, wantedPosition, Time.deltaTime * damping);


            // Smoothly rotate towards the target point
            if (smoothRotation)
            {
                // Passing target.up as the up vector makes the camera roll with the target.
                Quaternion wantedRotation = Quaternion.LookRotation(target.position - transform.position, target.up);
                transform.rotation = Quaternion.Slerp(transform.rotation, wantedRotation, Time.deltaTime * rotationDamping);
            }
            else transform.LookAt(target, target.up);
        }
        else
        {
            follow = false;
        }

    }

}
