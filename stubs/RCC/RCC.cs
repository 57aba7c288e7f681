// Stand-in for the Realistic Car Controller asset (not served anywhere): the members the game's
// scripts set and read, kept as fields. There is no vehicle simulation.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public enum WheelType { FWD, RWD, AWD, BIASED }

    public WheelType _wheelTypeChoise = WheelType.RWD;
    public float engineTorque, brakeTorque, maxspeed;
    public int totalGears;
    public bool useRevLimiter, useNOS, useTurbo;
    public bool canControl = true;
}

public class RCC_Settings
{
    public static RCC_Settings instance = new RCC_Settings();

    public bool useAccelerometerForSteering, useSteeringWheelForSteering;
}

public class RCC_DashboardInputs : MonoBehaviour
{
    public RCC_CarControllerV3 carController;
}

public class RCC_WheelCollider : MonoBehaviour
{
    public bool isVisibleCar;
}

public class RCC_AIWaypointsContainer : MonoBehaviour { }

public class RCC_AICarController : MonoBehaviour
{
    public enum AIType { FollowWaypoints }

    public AIType _AIType;
    public RCC_AIWaypointsContainer waypointsContainer;
    public bool smoothedSteer;
    public float nextWaypointPassRadius;
    public int currentWaypoint;
}
