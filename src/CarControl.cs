/*
 * Drives a four-wheel car through WheelColliders in FixedUpdate. The vertical axis sets rear motor
 * torque, and the horizontal axis eases the front steer angles toward a target. Small values are
 * snapped to zero. The visible wheel meshes are then moved to each collider's world pose.
 */
using UnityEngine;

public class CarControl : MonoBehaviour
{
    float speed = 100;

    public float motoTorq = 50;
    float rotationSpeed = 45;

    public Transform COM;

    public WheelCollider FL, FR, RL, RR;
    public Transform meshFL, meshFR, meshRL, meshRR;

    void Start()
    {

    }

    void FixedUpdate()
    {

        float moveing = Input.GetAxis("Vertical") * speed;
        float leftSteer = Input.GetAxis("Horizontal") * rotationSpeed;
        float rightSteer = Input.GetAxis("Horizontal") * rotationSpeed;

        // Each front angle moves 5 × deltaTime of the way from its current angle toward input ×
        // 45. At a 0.02 s fixed step that is 10% per step, so steering builds up over several
        // steps instead of jumping.
        rightSteer = Mathf.Lerp(FR.steerAngle,
                    Input.GetAxis("Horizontal") * rotationSpeed,
                       Time.deltaTime * 5);

        leftSteer = Mathf.Lerp(FL.steerAngle,
            Input.GetAxis("Horizontal")* rotationSpeed,
                    Time.deltaTime * 5);


        // Input that scales to one unit or less counts as none, so the motor torque drops to 0.
        if (moveing > 1 || moveing < -1)
        {

            // At full throttle moveing is 100, so each rear wheel gets 50 × 100 = 5000 torque.
            RL.motorTorque = motoTorq * moveing;
            RR.motorTorque = motoTorq * moveing;

        }
        else
        {
            RL.motorTorque = 0;
            RR.motorTorque = 0;
        }


        // Within one degree of straight the wheels are set straight.
        if (rightSteer > 1f || rightSteer < -1)
        {

            // Only the right wheel's eased angle is tested, but each wheel takes its own eased
            // value.
            FL.steerAngle = leftSteer;

            FR.steerAngle = rightSteer;


        }
        else
        {
            FL.steerAngle = 0;
            FR.steerAngle = 0;
        }

        // The meshes are synced after torque and steering are set for this step.
        TekerEslem();

    }

    /// <summary>
    /// Copies each collider's world position and rotation onto its mesh, reusing one pos and rot
    /// pair for all four wheels.
    /// </summary>
    void TekerEslem()
    {
        Quaternion rot;

        Vector3 pos;

        FL.GetWorldPose(out pos, out rot);

        meshFL.position = pos;

        meshFL.rotation = rot;

        FR.GetWorldPose(out pos, out rot);

        meshFR.position = pos;

        meshFR.rotation = rot;

        RL.GetWorldPose(out pos, out rot);

        meshRL.position = pos;

        meshRL.rotation = rot;

        RR.GetWorldPose(out pos, out rot);

        meshRR.position = pos;

        meshRR.rotation = rot;


    }
}
