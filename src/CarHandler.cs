using UnityEngine;

/// <summary>
/// Sits on each racing car's root. Keeps the car's race progress for RoadWall, FinishLine and
/// RoadPositionSystem, and runs its lap timer every frame.
/// </summary>
public class CarHandler : MonoBehaviour {
    [HideInInspector]
    public int currentLap;
    [HideInInspector]
    public int numbersOfCrossedTheCheckPoint;
    public Timer Timer = new Timer();
    public PositionLabelController PosLabelController;

    // 0 until the first wall is passed.
    private int lastPtIndex;
    private RoadPositionSystem roadPositionSystem;

    void Update()
    {
        Timer.updateTimer();
    }

    public void setLastPtIndex(int index)
    {
        lastPtIndex = index;
    }

    public int getLastPtIndex()
    {
        return lastPtIndex;
    }

    /// <summary>
    /// The wall the car must cross next; after the last wall it is wall 1 again.
    /// </summary>
    public int getNextPointIndexSystem()
    {
        if (lastPtIndex >= getRoadPositionSystem().getNumbersOfCheckPoints())
        {
            return 1;
        }
        return lastPtIndex + 1;
    }

    /// <summary>
    /// Direction of the road from the last passed road point to the next one.
    /// </summary>
    public Vector3 getRoadDirection()
    {
        Transform[] roadPoints = getRoadPositionSystem().roadPoints;
        return roadPoints[lastPtIndex + 1].position - roadPoints[lastPtIndex].position;
    }

    private RoadPositionSystem getRoadPositionSystem()
    {
        if (roadPositionSystem == null)
        {
            roadPositionSystem = FindObjectOfType<RoadPositionSystem>();
        }
        return roadPositionSystem;
    }
}
