/*
 * Keeps one race car on track and scores its laps. Start collects the children of restartPoint as
 * reset spots, renames the GameObject to the racer's display name and, for the player, adds a
 * checkpoint beep and later hooks a UI reset button. Staying inside a Sideway trigger for resTime
 * seconds, or pressing that button, moves the car to the nearest reset spot. Checkpoint triggers
 * advance lap counters for each racer. When a racer finishes, its name is appended to the finish
 * list shared on GameSenarioScript, and its position there sets the rank label; for the player it
 * also sets the prize money and hands the car to waypoint-following AI.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SideWayTrigger : MonoBehaviour
{
    int sidewayTime;
    /// <summary>
    /// Seconds a car may stay in a Sideway trigger before it is reset; it is compared with the
    /// whole-second part of the accumulated timer.
    /// </summary>
    public int resTime = 3;
    public Transform restartPoint;
    /// <summary>
    /// Reset spots, filled in Start from restartPoint's children in child order, so an index here
    /// matches restartPoint.GetChild of the same index.
    /// </summary>
    ArrayList pointList = new ArrayList();
    public GameSenarioScript myGameSenarioScript;
    /// <summary>
    /// Lap count for the race; Start overwrites it with GameSenarioScript.raceTour, so this default
    /// only holds until then.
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

    /// <summary>
    /// Time-attack counter found by tag in Start; it stays null when the scene has none.
    /// </summary>
    Counter myCounter;
    GameObject resetButton;
    /// <summary>
    /// Created in Start only for the Player-tagged car; the code that plays it also runs only for
    /// that tag.
    /// </summary>
    AudioSource cpBeepSound;
    IEnumerator coroutine;

    string lvlName;
    /// <summary>
    /// timer adds up the seconds spent inside a Sideway trigger; seconds is that time modulo 60.
    /// </summary>
    float timer, seconds;
    /// <summary>
    /// Starting value for the nearest-spot search: any spot closer than 999999 units replaces it,
    /// and it is set back after each reset.
    /// </summary>
    float minDist = 999999;
    float distance;
    /// <summary>
    /// Index of the nearest reset spot found by the last search.
    /// </summary>
    int point;

    Transform tempTransform;

    /// <summary>
    /// Counts CheckPoint1 crossings for every tag, starting at -1 so the crossing at the start
    /// brings it to 0.
    /// </summary>
    int aiLap = -1;

    /// <summary>
    /// Checkpoint order flags for the player, used for the finish and the time bonuses and kept
    /// apart from RacerCheckPoints.
    /// </summary>
    bool cp1, cp2, cp3, cp4;

    string rnk1, rnk2, rnk3, rnk4;
    // Start is called before the first frame update
    void Start()
    {

        // Only the player gets a beep; its clip is loaded from a Resources asset named CP.
        if (tag == "Player")
        {
            cpBeepSound = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
            cpBeepSound.clip = Resources.Load("CP") as AudioClip;
            cpBeepSound.volume = 1;

        }

        CurrentRaceTour = 1;
        // myGameSenarioScript has to be assigned before Start runs, because the lap count and the
        // bot names are read from it here.
        raceTour = myGameSenarioScript.raceTour;
        forRestart = GetComponent<RCC_CarControllerV3>();
        for (int i = 0; i < restartPoint.childCount; i++)
        {
            pointList.Add(restartPoint.GetChild(i));
        }

        // The GameObject's name becomes the racer's display name, and that name is what gets
        // stored in finisedGame and compared there.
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
        // Counter is optional in the scene; without one the checkpoints add no time.
        if (GameObject.FindWithTag("Counter") != null)
        {

            myCounter = GameObject.FindWithTag("Counter").GetComponent<Counter>();

        }
        // The reset button is hooked only after 6.2 seconds, so an object tagged Reset must exist
        // by then.
        coroutine = WaitAndHookResetButton(6.2f);
        StartCoroutine(coroutine);
    }


    /// <summary>
    /// Runs once. For the player it adds DistanceCalculateAndResetCar as a click listener, so the
    /// button and the Sideway timer share one reset path.
    /// </summary>
    private IEnumerator WaitAndHookResetButton(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (transform.tag == "Player")
        {
            resetButton = GameObject.FindWithTag("Reset");
            resetButton.GetComponent<Button>().onClick.AddListener(DistanceCalculateAndResetCar);
        }



    }





    /// <summary>
    /// Called every physics step while the overlap lasts. Inside physics callbacks Time.deltaTime
    /// is the fixed timestep, so timer measures physics time spent in the zone.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "Sideway")
        {

            timer += Time.deltaTime;
            seconds = timer % 60;

            // Fires once the whole-second part reaches resTime. With resTime 3, a timer of 3.01
            // gives (int)3 and resets the car, and the reset sets timer back to zero.
            if ((int)seconds == resTime)
            {
                DistanceCalculateAndResetCar();

            }
        }
    }

    /// <summary>
    /// Moves the car to the reset spot nearest in straight-line distance and restarts the Sideway
    /// timer.
    /// </summary>
    public void DistanceCalculateAndResetCar()
    {
        // lvlName is the active scene name read in Start; a scene named "5" takes the second
        // branch.
        if (lvlName != "5")
        {
            // The body is kinematic while the transform is moved and is released again at the end.
            GetComponent<Rigidbody>().isKinematic = true;
            for (int i = 0; i < pointList.Count; i++)
            {
                distance = Vector3.Distance(transform.position,
                ((Transform)pointList[i]).position);
                // A strict less-than keeps the first of equally near spots. Example: distances 40,
                // 12 and 12 select index 1.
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
            // The car takes on the spot's rotation, so it faces the way the spot faces.
            transform.rotation =
            Quaternion.Euler(t.eulerAngles.x,
            t.eulerAngles.y, t.eulerAngles.z);
            // minDist goes back to its starting value so the next search starts fresh. Zeroing
            // timer and seconds means a car still in the zone needs another full resTime seconds.
            minDist = 999999;
            distance = 0;
            seconds = 0;
            timer = 0;
            GetComponent<Rigidbody>().isKinematic = false;
        }
        else
        {
            GetComponent<Rigidbody>().isKinematic = true;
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


            Transform t =
            restartPoint.GetChild(point);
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
    /// Handles every checkpoint crossing. Which blocks run depends on this car's tag, and other.tag
    /// names the checkpoint.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // RacerCheckPoints only advances while CurrentRaceTour is at most raceTour. With raceTour
        // 2, finishing the second lap makes it 3 and tracking stops.
        if (tag == "Player" && CurrentRaceTour <= raceTour)
        {
            // CheckPoint1 starts a lap, or completes it once CheckPoint4 is set.
            if (other.tag == "CheckPoint1" && !RacerCheckPoints[3])
            {
                RacerCheckPoints[0] = true;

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
                RacerCheckPoints[2] = true;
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

                    // The chain searches for the name from index 0 upward and reads a later index
                    // only after the earlier ones miss. If an earlier racer has the same name,
                    // that earlier slot matches and its label is written again.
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

                aiLap++;
                // Example with raceTour 2: the start crossing gives 0 and the laps give 1, 2 and
                // 3, so the fourth counted crossing ends the race. This block runs before the cp
                // flag update below, so on a lap-closing crossing cp4 is still true here.
                if (aiLap == myGameSenarioScript.raceTour + 1 && cp4)
                {
                    myGameSenarioScript.finisedGame.Add(name);
                    // RccCanvas is hidden and finishCanvas shown before the rank is filled in.
                    myGameSenarioScript.RccCanvas.SetActive(false);
                    myGameSenarioScript.finishCanvas.SetActive(true);

                    if (myGameSenarioScript.finisedGame[0].ToString() == name)
                    {



                        // In GameMod 1, which TimeVSSingle.Time sets, a first place goes once to
                        // the Counter's WinnerFinish, and isWinTheGame guards against a repeat.
                        // Otherwise the normal first-place payout runs.
                        if (PlayerPrefs.GetInt("GameMod") == 1 && transform.tag == "Player" && !myCounter.isWinTheGame)
                        {
                            myCounter.isWinTheGame = true;
                            myCounter.WinnerFinish();


                        }
                        else
                        {
                            myGameSenarioScript.finishRank1.text = "1." + name;
                            // The race time text is added on a new line of the race-over message.
                            myGameSenarioScript.raceOverText.text += "\n" + myGameSenarioScript.RaceTimeText.text;
                            myGameSenarioScript.playerFinishRank.text = "1.";

                            myGameSenarioScript.earnedMoneyText.text = myGameSenarioScript.RankMoney1 + " $";
                            myGameSenarioScript.earnedCarMoney = myGameSenarioScript.RankMoney1;

                            // Prize money adds up in PlayerPrefs under PlayerMoney. Example: 500
                            // stored plus a RankMoney1 of 1000 leaves 1500.
                            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + myGameSenarioScript.RankMoney1);




                        }

                    }
                    else if (myGameSenarioScript.finisedGame[1].ToString() == name)
                    {
                        myGameSenarioScript.finishRank2.text = "2." + name;
                        myGameSenarioScript.raceOverText.text += "\n" + myGameSenarioScript.RaceTimeText.text;

                        myGameSenarioScript.playerFinishRank.text = "2.";

                        myGameSenarioScript.earnedMoneyText.text = myGameSenarioScript.RankMoney2 + " $";
                        myGameSenarioScript.earnedCarMoney = myGameSenarioScript.RankMoney2;
                        PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + myGameSenarioScript.RankMoney2);
                    }
                    else if (myGameSenarioScript.finisedGame[2].ToString() == name)
                    {
                        myGameSenarioScript.finishRank3.text = "3." + name;
                        myGameSenarioScript.raceOverText.text += "\n" + myGameSenarioScript.RaceTimeText.text;
                        myGameSenarioScript.playerFinishRank.text = "3.";

                        myGameSenarioScript.earnedMoneyText.text = myGameSenarioScript.RankMoney3 + " $";
                        myGameSenarioScript.earnedCarMoney = myGameSenarioScript.RankMoney3;

                        PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + myGameSenarioScript.RankMoney3);
                    }
                    else if (myGameSenarioScript.finisedGame[3].ToString() == name)
                    {
                        myGameSenarioScript.finishRank4.text = "4." + name;
                        myGameSenarioScript.raceOverText.text += "\n" + myGameSenarioScript.RaceTimeText.text;
                        myGameSenarioScript.playerFinishRank.text = "4.";

                        myGameSenarioScript.earnedMoneyText.text = myGameSenarioScript.RankMoney4 + " $";
                        myGameSenarioScript.earnedCarMoney = myGameSenarioScript.RankMoney4;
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

            // This update runs after the lap count above. The first CheckPoint1 entry only sets
            // cp1; a later entry after a completed lap clears cp2 to cp4.
            if (other.tag == "CheckPoint1" && !cp1)
            {
                cp1 = true;
            }
            // The flags are cleared after each lap, so the order is enforced on every lap.
            else if (other.tag == "CheckPoint1" && cp4)
            {
                cp2 = false;
                cp3 = false;
                cp4 = false;
            }

            else if (other.tag == "CheckPoint2" && cp1 && !cp2)
            {
                // CheckPoint2 counts only after cp1, and only once per lap.
                cp2 = true;
                // Each checkpoint adds its own bonus to the time-attack budget, once per lap.
                if (myCounter != null)
                    myCounter.totalTime += myCounter.addTime2;
                // The beep plays on each counted crossing of CheckPoint2, CheckPoint3 and
                // CheckPoint4.
                cpBeepSound.Play();
            }

            else if (other.tag == "CheckPoint3" && cp1 && cp2 && !cp3)
            {
                cp3 = true;
                if (myCounter != null)
                    myCounter.totalTime += myCounter.addTime3;
                cpBeepSound.Play();
            }
            else if (other.tag == "CheckPoint4" && cp1 && cp2 && cp3 && !cp4)
            {
                // cp4 is what lets the next CheckPoint1 crossing count as a lap, and the finish
                // check requires it.
                cp4 = true;
                if (myCounter != null)
                    myCounter.totalTime += myCounter.addTime4;
                cpBeepSound.Play();
            }

        }




    }


}
