/*
 * Each frame this shows the Player-tagged car's current lap, best lap and total times. It shows
 * the lap count only in lap mode, plus a numbered list of car names in the order of
 * RoadPositionSystem's cars array, which that system's Update sorts by race position. Start turns
 * the car's timer on, so timing begins with this object's first frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIHandler : MonoBehaviour {

    public Text currentTime;
    public Text bestTime;
    public Text totalTime;
    public Text numberOfCompletedLaps;
    public Text listOfRacingCars;

    private CarHandler userCar;
    private RoadPositionSystem pSystem;

    void Start()
    {
        userCar = GameObject.FindGameObjectWithTag("Player").GetComponent<CarHandler>();
        pSystem = FindObjectOfType<RoadPositionSystem>();

        userCar.Timer.TurnOn();//Turn the timer on
    }

    void Update()
    {
        currentTime.text = "Current time: " + Utilss.formatTime(userCar.Timer.getCurretLapTime());
        bestTime.text = "Best time: " + Utilss.formatTime(userCar.Timer.getBestTime());
        totalTime.text = "Total time: " + Utilss.formatTime(userCar.Timer.getTotalTime());
        if(pSystem.isLap)
        {
            numberOfCompletedLaps.text = "Lap: " + userCar.Timer.getCompletedLaps() + "/" + pSystem.numbersOfLaps;
        }
        else
        {
            numberOfCompletedLaps.text = string.Empty;//not in lap mode
        }
        

        //Fill the list of racing cars for debug purposes
        listOfRacingCars.text = string.Empty;
        string[] list = pSystem.GetPositionsList();
        for(int i = 0;i<list.Length; i++)
        {
            // Numbering starts at 0, so the leader appears as "0 name".
            listOfRacingCars.text += (i+" "+list[i]) + "\n";
        }
    }
}
