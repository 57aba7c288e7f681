using UnityEngine;

[RequireComponent(typeof(RoadWall))]
public class FinishLine : MonoBehaviour {
    [HideInInspector]
    public bool isLap;
    [HideInInspector]
    public int numbersOfLaps;
    private RoadPositionSystem roadPositionSystem;
    private RoadWall roadWall;

    void Start()
    {
        roadWall = GetComponent<RoadWall>();//cache the component
    }
    void OnTriggerEnter(Collider other)
    {
        CarHandler crossedCar = other.transform.root.gameObject.GetComponent<CarHandler>();
        // Only a car whose next expected wall is this one counts. The CarHandler must be on the
        // root object of the collider.
        if(crossedCar != null && crossedCar.getNextPointIndexSystem() == roadWall.wallIndex)
        {
            //the crossed object is a car and crosses the correct impact point
            crossedCar.currentLap++;//increase the total car's laps ,so it works as race progress indicator

            // currentLap is raised before this test. The first crossing makes it 1 and records no
            // lap, so with 3 laps the times are recorded on crossings 2 and 3.
            if (isLap && (crossedCar.currentLap != 1))//the first crossing of the finish line does not complete a lap
            {
                crossedCar.Timer.setNextLap();
            }

            // Outside lap mode numbersOfLaps stays 0, so any valid crossing passes this test.
            if (crossedCar.currentLap >= numbersOfLaps)
            {
                // A car that reaches the lap count still needs enough checkpoint crossings to
                // finish.
                if(crossedCar.numbersOfCrossedTheCheckPoint >= howManyPointsShouldCrossToComplete())
                {
                    doFinishLine(crossedCar);
                }
            }
        }
        else //the crossed object is not a car || the car crosses an incorrect road wall
        {
            Debug.LogWarning("You've missed some check point.");
        }
    }

    private void doFinishLine(CarHandler crossedCar)
    {
        crossedCar.Timer.TurnOff();
    }

    private int howManyPointsShouldCrossToComplete()
    {
        if (roadPositionSystem == null)
        {
            roadPositionSystem = FindObjectOfType<RoadPositionSystem>();
        }
        // 5 checkpoints and 3 laps require 15 crossings. With 0 laps, one pass over the
        // checkpoints is enough.
        int numberOfRequiredTriggers = ( numbersOfLaps != 0 )? roadPositionSystem.getNumbersOfCheckPoints() * numbersOfLaps : roadPositionSystem.getNumbersOfCheckPoints();
        return numberOfRequiredTriggers;
    }
}
