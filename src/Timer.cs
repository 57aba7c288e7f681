/*
 * Keeps lap and race time for one car. updateTimer adds frame time only while the timer is on.
 * setNextLap stores the running lap time and restarts it. getBestTime returns the shortest stored
 * lap.
 */
using UnityEngine;
using System.Collections;

public class Timer {
    //laps time
    public ArrayList timeLaps;
    private float currentLapTime;
    private bool isTimerOn;
    private float totalTime;
    private int numberOfCompletedLaps;



    public Timer()
    {
        timeLaps = new ArrayList();
    }

    public void updateTimer()
    {
        if (isTimerOn)
        {
            //update current lap time
            currentLapTime += Time.deltaTime;
            totalTime += Time.deltaTime;
        }
    }
    public void TurnOn()
    {
        isTimerOn = true;
    }
    public void TurnOff()
    {
        isTimerOn = false;
    }
    public float getCurretLapTime()
    {
        return currentLapTime;
    }

    public void setNextLap()
    {
        timeLaps.Add(currentLapTime);
        currentLapTime = 0.0f;
        numberOfCompletedLaps++;
    }

    public float getTotalTime()
    {
        return totalTime;
    }
    public int getCompletedLaps()
    {
        return numberOfCompletedLaps;
    }
    public float getBestTime()
    {
        if (timeLaps.Count > 0)
        {
            // Sort reorders timeLaps in place into ascending order, so index 0 is the fastest lap
            // and the list no longer keeps lap order.
            timeLaps.Sort();//sort collection first
            return (float)timeLaps[0];//best time 
        }
        // Returns 0 until at least one lap has been stored.
        return 0;
    }
}
