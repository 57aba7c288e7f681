/*
 * Keeps a race car on track and scores its laps on a course that has two groups of reset spots.
 * Start collects the children of restartPoint and restartPoint2, sets the GameObject's name to the
 * racer's display name and reads the scene name. Crossing CheckPoint1 or CheckPoint3 chooses which
 * group a reset searches. Staying in a Sideway trigger for resTime seconds moves the car to the
 * nearest spot of that group. Lap counting uses checkpoint triggers and the shared finish list on
 * GameSenarioScript, and the player's finish pays the rank's prize and hands the car to
 * waypoint-following AI.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class SideWaysForScene5 : MonoBehaviour
{
    int sidewayTime;
    public int resTime = 3;
    /// <summary>
    /// The two groups of reset spots; controlCP1 and controlCP3 choose which one a reset searches.
    /// </summary>
    public Transform restartPoint, restartPoint2;
    /// <summary>
    /// Filled in Start in child order, so an index here matches GetChild of the same index on the
    /// matching parent.
    /// </summary>
    ArrayList pointList = new ArrayList();
    ArrayList pointList2 = new ArrayList();
    public GameSenarioScript myGameSenarioScript;
    /// <summary>
    /// Lap count, overwritten in Start with GameSenarioScript.raceTour.
    /// </summary>
    int raceTour = 2;
    //Race Tour
    int CurrentRaceTour = 1;

    /// <summary>
    /// Lap progress used only by the Player-tagged car: indices 0 to 3 stand for CheckPoint1 to
    /// CheckPoint4 on the current lap.
    /// </summary>
    [HideInInspector]
    public bool[] RacerCheckPoints = new bool[4];


    RCC_CarControllerV3 forRestart;


    string lvlName;
    /// <summary>
    /// timer adds up the seconds spent inside a Sideway trigger; seconds is that time modulo 60.
    /// </summary>
    float timer, seconds;
    /// <summary>
    /// Starting value for the nearest-spot search, set back after each reset.
    /// </summary>
    float minDist = 999999;
    float distance;
    int point;

    Transform tempTransform;

    /// <summary>
    /// Counts CheckPoint1 crossings for every tag, starting at -1 so the crossing at the start
    /// brings it to 0.
    /// </summary>
    int aiLap = -1;

    /// <summary>
    /// Checkpoint order flags for the player, used for the finish check.
    /// </summary>
    bool cp1, cp2, cp3, cp4;

    string rnk1, rnk2, rnk3, rnk4;
    /// <summary>
    /// At most one of these is true: CheckPoint1 selects restartPoint, CheckPoint3 selects
    /// restartPoint2, for every car. With neither set, a reset does nothing.
    /// </summary>
    bool controlCP1 = false, controlCP3 = false;
    // Start is called before the first frame update
    void Start()
    {
        // myGameSenarioScript has to be assigned before Start, because the lap count and the bot
        // names come from it.
        CurrentRaceTour = 1;
        raceTour = myGameSenarioScript.raceTour;
        forRestart = GetComponent<RCC_CarControllerV3>();
        for (int i = 0; i < restartPoint.childCount; i++)
        {
            pointList.Add(restartPoint.GetChild(i));
        }
        // restartPoint2 has to be assigned as well; both groups are collected here even though
        // each reset searches only one.
        for (int i = 0; i < restartPoint2.childCount; i++)
        {
            pointList2.Add(restartPoint2.GetChild(i));
        }

        // The GameObject's name becomes the display name that is stored and compared in
        // finisedGame.
        if (tag == "Player")
        {
            name = PlayerPrefs.GetString("PlayerName");
        }
        else if (tag == "Ai1")
        {
            name = myGameSenarioScript.bot1;
        }
        else if (tag == "Ai2")
        {
            name = myGameSenarioScript.bot2;
        }
        else if (tag == "Ai3")
        {
            name = myGameSenarioScript.bot3;
        }

        lvlName =
        UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
    }

    /// <summary>
    /// Called every physics step while the overlap lasts, so timer measures fixed-timestep time
    /// spent in the Sideway zone.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Sideway")
        {

            timer += Time.deltaTime;
            seconds = timer % 60;

            // With resTime 3, a timer of 3.01 gives (int)3 and triggers the reset, which sets
            // timer back to zero.
            if ((int)seconds == resTime)
            {
                DistanceCalculateAndResetCar();

            }
        }
    }

    /// <summary>
    /// Moves the car to the nearest spot, by straight-line distance, within the group chosen by the
    /// last CheckPoint1 or CheckPoint3 crossing, then restarts the Sideway timer.
    /// </summary>
    public void DistanceCalculateAndResetCar()
    {

        if (controlCP1 == true)
        {
            GetComponent<Rigidbody>().isKinematic = true;
            // A strict less-than keeps the first of equally near spots. Example: distances 40, 12
            // and 12 select index 1.
            for (int i = 0; i < pointList.Count; i++)
            {
                distance = Vector3.Distance(transform.position,
                ((Transform)pointList[i]).position);
                if (distance < minDist)
                {
                    minDist = distance;
                    point = i;
                }
            }


            // point indexes restartPoint's children directly, which matches pointList because both
            // follow child order.
            Transform t =
            restartPoint.GetChild(point);
            transform.position = t.position;
            transform.rotation =
            Quaternion.Euler(t.eulerAngles.x,
            t.eulerAngles.y, t.eulerAngles.z);
            // minDist goes back to its starting value, and zeroing the timer makes a car still in
            // the zone wait another full resTime seconds.
            minDist = 999999;
            distance = 0;
            seconds = 0;
            timer = 0;
            GetComponent<Rigidbody>().isKinematic = false;
        }
        else if (controlCP3 == true)
        {
            GetComponent<Rigidbody>().isKinematic = true;
            // Same search over pointList2, whose indices match restartPoint2's children.
            for (int i = 0; i < pointList2.Count; i++)
            {
                distance = Vector3.Distance(transform.position,
                ((Transform)pointList2[i]).position);
                if (distance < minDist)
                {
                    minDist = distance;
                    point = i;
                }
            }


            Transform t =
            restartPoint2.GetChild(point);
            transform.position = t.position;
            transform.rotation =
            Quaternion.Euler(t.eulerAngles.x,
            t.eulerAngles.y, t.eulerAngles.z);
            minDist = 999999;
            distance = 0;
            seconds = 0;
            timer = 0;
            GetComponent<Rigidbody>().isKinematic = false;
        }




    }



    /// <summary>
    /// Leaving the zone clears the timer, so time from separate visits never adds up.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Sideway")
        {
            sidewayTime = 0;
            minDist = 999999;
            distance = 0;
            seconds = 0;
            timer = 0;
        }
    }

    /// <summary>
    /// This first block runs for every car, so AI cars also switch reset groups as they pass
    /// CheckPoint1 and CheckPoint3.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "CheckPoint1")
        {
            controlCP1 = true;
            controlCP3 = false;
        }
        else if (other.tag == "CheckPoint3")
        {
            controlCP3 = true;
            controlCP1 = false;
        }

        // RacerCheckPoints only advances while CurrentRaceTour is at most raceTour. With raceTour
        // 2, finishing the second lap makes it 3 and tracking stops.
        if (tag == "Player" && CurrentRaceTour <= raceTour)
        {
            // CheckPoint1 starts a lap, or completes it once CheckPoint4 is set.
            if (other.tag == "CheckPoint1" && !RacerCheckPoints[3])
            {
                RacerCheckPoints[0] = true;
                controlCP1 = true;
                controlCP3 = false;

            }
            else if (other.tag == "CheckPoint1" && RacerCheckPoints[0] && RacerCheckPoints[1] && RacerCheckPoints[2] &&
                RacerCheckPoints[3])
            {
                // Index 0 stays true, so the next lap already counts as started and only
                // CheckPoint2 to CheckPoint4 must be passed again.
                for (int i = 1; i < RacerCheckPoints.Length; i++)
                {
                    RacerCheckPoints[i] = false;
                }

                CurrentRaceTour++;
            }
            else if (other.tag == "CheckPoint2" && RacerCheckPoints[0])
                RacerCheckPoints[1] = true;
            else if (other.tag == "CheckPoint3" && RacerCheckPoints[0] && RacerCheckPoints[1])
            {
                RacerCheckPoints[2] = true;
                controlCP3 = true;
                controlCP1 = false;
            }


            else if (other.tag == "CheckPoint4" && RacerCheckPoints[0] && RacerCheckPoints[1] && RacerCheckPoints[2])
                RacerCheckPoints[3] = true;

        }


        // An AI car counts every CheckPoint1 entry and does not check the order of the other
        // checkpoints. Example with raceTour 2: the start crossing gives 0, then 1, then 2, which
        // equals raceTour, so the car finishes.
        if (tag == "Ai1")
        {
            if (other.tag == "CheckPoint1")
            {

                aiLap++;
                // Later crossings push aiLap past raceTour, so each car is added to the finish
                // list only once.
                if (aiLap == myGameSenarioScript.raceTour)
                {
                    // finisedGame is shared by all racers, so this car's position in it is its
                    // finishing place.
                    myGameSenarioScript.finisedGame.Add(name);

                    // The chain searches for the name from index 0 upward. If an earlier racer has
                    // the same name, that earlier slot matches and its label is written again.
                    if (myGameSenarioScript.finisedGame[0].ToString() == name)
                    {
                        myGameSenarioScript.finishRank1.text = "1." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[1].ToString() == name)
                    {
                        myGameSenarioScript.finishRank2.text = "2." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[2].ToString() == name)
                    {
                        myGameSenarioScript.finishRank3.text = "3." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[3].ToString() == name)
                    {
                        myGameSenarioScript.finishRank4.text = "4." + name;
                    }
                }

            }

        }


        // Same scoring as the Ai1 block, for the car tagged Ai2.
        if (tag == "Ai2")
        {
            if (other.tag == "CheckPoint1")
            {

                aiLap++;
                if (aiLap == myGameSenarioScript.raceTour)
                {
                    myGameSenarioScript.finisedGame.Add(name);

                    if (myGameSenarioScript.finisedGame[0].ToString() == name)
                    {
                        myGameSenarioScript.finishRank1.text = "1." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[1].ToString() == name)
                    {
                        myGameSenarioScript.finishRank2.text = "2." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[2].ToString() == name)
                    {
                        myGameSenarioScript.finishRank3.text = "3." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[3].ToString() == name)
                    {
                        myGameSenarioScript.finishRank4.text = "4." + name;
                    }
                }

            }

        }

        // Same scoring as the Ai1 block, for the car tagged Ai3.
        if (tag == "Ai3")
        {
            if (other.tag == "CheckPoint1")
            {

                aiLap++;
                if (aiLap == myGameSenarioScript.raceTour)
                {
                    myGameSenarioScript.finisedGame.Add(name);

                    if (myGameSenarioScript.finisedGame[0].ToString() == name)
                    {
                        myGameSenarioScript.finishRank1.text = "1." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[1].ToString() == name)
                    {
                        myGameSenarioScript.finishRank2.text = "2." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[2].ToString() == name)
                    {
                        myGameSenarioScript.finishRank3.text = "3." + name;
                    }
                    else if (myGameSenarioScript.finisedGame[3].ToString() == name)
                    {
                        myGameSenarioScript.finishRank4.text = "4." + name;
                    }
                }

            }

        }


        if (tag == "Player")
        {
            // A crossing counts at the start and after each lap through CheckPoint4.
            if (other.tag == "CheckPoint1" && (cp4 || !cp1))
            {

                // Example with raceTour 2: the start crossing gives 0 and the laps give 1, 2 and
                // 3. This block runs before the cp flag update below, so cp4 is still true on a
                // lap-closing crossing.
                aiLap++;
                // The player needs one more counted CheckPoint1 crossing than the AIs and must
                // have passed CheckPoint4 on this lap.
                if (aiLap == myGameSenarioScript.raceTour + 1 && cp4)
                {
                    myGameSenarioScript.finisedGame.Add(name);
                    // finishCanvas is shown and RccCanvas hidden before the rank is filled in.
                    myGameSenarioScript.finishCanvas.SetActive(true);
                    myGameSenarioScript.RccCanvas.SetActive(false);

                    // The rank comes from the player's slot in finisedGame. Unlike SideWayTrigger,
                    // every rank pays out directly, with no GameMod check.
                    if (myGameSenarioScript.finisedGame[0].ToString() == name)
                    {
                        myGameSenarioScript.finishRank1.text = "1." + name;
                        myGameSenarioScript.playerFinishRank.text = "1.";

                        myGameSenarioScript.earnedMoneyText.text = myGameSenarioScript.RankMoney1 + " $";
                        // Prize money adds up in PlayerPrefs under PlayerMoney. Example: 500
                        // stored plus a RankMoney1 of 1000 leaves 1500.
                        PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + myGameSenarioScript.RankMoney1);
                    }
                    else if (myGameSenarioScript.finisedGame[1].ToString() == name)
                    {
                        myGameSenarioScript.finishRank2.text = "2." + name;
                        myGameSenarioScript.playerFinishRank.text = "2.";

                        myGameSenarioScript.earnedMoneyText.text = myGameSenarioScript.RankMoney2 + " $";
                        PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + myGameSenarioScript.RankMoney2);
                    }
                    else if (myGameSenarioScript.finisedGame[2].ToString() == name)
                    {
                        myGameSenarioScript.finishRank3.text = "3." + name;
                        myGameSenarioScript.playerFinishRank.text = "3.";

                        myGameSenarioScript.earnedMoneyText.text = myGameSenarioScript.RankMoney3 + " $";
                        PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + myGameSenarioScript.RankMoney3);
                    }
                    else if (myGameSenarioScript.finisedGame[3].ToString() == name)
                    {
                        myGameSenarioScript.finishRank4.text = "4." + name;
                        myGameSenarioScript.playerFinishRank.text = "4.";

                        myGameSenarioScript.earnedMoneyText.text = myGameSenarioScript.RankMoney4 + " $";
                        PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + myGameSenarioScript.RankMoney4);
                    }
                    // After a finish at any rank, the player's car gets an RCC_AICarController. It
                    // follows the waypoints under the object tagged WayPointContainer from
                    // waypoint 0, so the car keeps driving on its own.
                    RCC_AICarController ai = (RCC_AICarController)gameObject.AddComponent(typeof(RCC_AICarController));
                    ai._AIType = RCC_AICarController.AIType.FollowWaypoints;
                    ai.waypointsContainer = GameObject.FindWithTag("WayPointContainer").GetComponent<RCC_AIWaypointsContainer>();
                    ai.smoothedSteer = true;
                    ai.nextWaypointPassRadius = 25;
                    ai.currentWaypoint = 0;




                }

            }

            // The flags are cleared after each lap, so the order is enforced on every lap.
            if (other.tag == "CheckPoint1" && !cp1)
            {
                // The first CheckPoint1 entry only sets cp1; the lap counting above has already
                // run for this crossing.
                cp1 = true;
            }
            else if (other.tag == "CheckPoint1" && cp4)
            {
                // Clearing these after a completed lap means CheckPoint2 to CheckPoint4 must be
                // passed in order again.
                cp2 = false;
                cp3 = false;
                cp4 = false;
            }

            else if (other.tag == "CheckPoint2" && cp1 && !cp2)
            {
                // In this script the checkpoints only set order flags; no time bonus or sound is
                // added.
                cp2 = true;
            }

            else if (other.tag == "CheckPoint3" && cp1 && cp2 && !cp3)
            {
                cp3 = true;
            }
            else if (other.tag == "CheckPoint4" && cp1 && cp2 && cp3 && !cp4)
            {
                // cp4 is what lets the next CheckPoint1 crossing count as a lap, and the finish
                // check requires it.
                cp4 = true;
            }

        }




    }


}
