/*
 * Runs a race scene's start-up and its in-race clock. Start reads saved settings from PlayerPrefs
 * to pick the game mode, choose the steering input on RCC_Settings and show or hide the NOS icon
 * for the current car. LateUpdate then drives a countdown of about 3.5 seconds: it slides the back
 * counter toward its target, turns on the mini-map, and finally gives control to the opponent cars
 * and swaps the start canvas for the RCC canvas. After that, in mode 0 only, it adds up racingTime
 * and writes it to RaceTimeText, while RestartLevel and GoMenu reload the scene or go to the first
 * scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameSenarioScript : MonoBehaviour {
    //saveleme scripteden geliyor
    private int gameModd; //0 : ZAMAN YARIŞI 1:TOUR
    [HideInInspector]
    public string playerNickName;// PLAYERIN ADI SCENE START TA ALINIYOR

    // TOUR
    public Transform[] OpponentRacer = new Transform[4];
    public float slideSpeed = 10f;// yarıs oncesi main kamera sunucuşu
    public int raceTour = 1;
    [HideInInspector]
    public int earnedCarMoney;
    [HideInInspector]
    public bool[] checkPoints = new bool[4];
    [HideInInspector]
    public int CheckPoint1 = 1;
    [HideInInspector]
    public int CheckPoint2 = 1;
    [HideInInspector]
    public int CheckPoint3 = 1;
    [HideInInspector]
    public int CheckPoint4 = 1;
    [HideInInspector]
    public float racingTime;
    /// <summary>
    /// Seconds since the scene started, added up only until the countdown ends; LateUpdate uses it
    /// for the pre-race phase.
    /// </summary>
    private float timer;
    [HideInInspector]
    public bool gameIsStart;
    private int raceTimeSecond;
    private int raceTimeMinute;



    //BUTTONS
    public GameObject RccCanvas;
    public AudioSource gogogo;
    public GameObject startCanvas;
    public Transform backCounter;
    public Transform targetTransform;
    //TEXTLER
    public Text raceTourText;
    public Text CurrentRaceTourText;
    public Text raceOverText;
    public Text RaceTimeText;

    [Header("Finish Game")]

    public GameObject finishCanvas;
    public Text playerFinishRank;
    public Text finishRank1;
    public Text finishRank2;
    public Text finishRank3;
    public Text finishRank4;
    public Text earnedMoneyText;

    [Header("Bölümde Kazanacağı Paralar")]
    public int RankMoney1;
    public int RankMoney2;
    public int RankMoney3;
    public int RankMoney4;

    public ArrayList finisedGame = new ArrayList();

    public string bot1 = "Spartan";
    public string bot2 = "Nosferatu";
    public string bot3 = "Tedspeb";

    //MINIHARITA
    public GameObject miniMapEnv;

    public GameObject nosIcon;
    void Start() {
        playerNickName = PlayerPrefs.GetString("PlayerName");
        // A missing GameMod key reads as 0, and any stored value other than 0 is treated as mode
        // 1.
        if (PlayerPrefs.GetInt("GameMod") == 0) {
            gameModd = 0; //Zaman Yarışı
        } else {
            gameModd = 1; //Tour
        }
        for (int i = 0; i < checkPoints.Length; i++) {
            checkPoints[i] = false;
        }

        // Checked in the order Accelo, Steering, Arrow, so the first flag equal to 1 wins; if none
        // is 1, the RCC steering settings are left as they were.
        if (PlayerPrefs.GetInt("Accelo") == 1) {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = true;
        } else if (PlayerPrefs.GetInt("Steering") == 1) {
            RCC_Settings.instance.useSteeringWheelForSteering = true;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        } else if (PlayerPrefs.GetInt("Arrow") == 1) {
            RCC_Settings.instance.useSteeringWheelForSteering = false;
            RCC_Settings.instance.useAccelerometerForSteering = false;
        }

        // The key is built from the current car index, so car 2 reads upgradeNOS2; only a value of
        // 1 shows the icon.
        if (PlayerPrefs.GetInt("upgradeNOS" + PlayerPrefs.GetInt("currentCar").ToString()) == 1) {
            nosIcon.SetActive(true);
        } else {
            nosIcon.SetActive(false);
        }

    }

    void LateUpdate() {
        if (gameIsStart == false) {
            timer += Time.deltaTime;

            float Seconds = timer % 60;

            if (Seconds <= 3.5) {
                gameIsStart = false;
                // The mini-map is switched on during the half-second window between 0.5 and 1
                // second into the countdown.
                if (Seconds > 0.5f && Seconds < 1f) {
                    miniMapEnv.SetActive(true);
                }
            } else {
                // Past 3.5 seconds the race begins and every opponent in OpponentRacer gets
                // control, so each entry must carry an RCC_CarControllerV3.
                gameIsStart = true;
                for (int i = 0; i < OpponentRacer.Length; i++) {
                    OpponentRacer[i].GetComponent<RCC_CarControllerV3>().canControl = true;

                }
            }
            if (gameIsStart == true) {
                for (int i = 0; i < OpponentRacer.Length; i++) {
                    OpponentRacer[i].GetComponent<RCC_CarControllerV3>().canControl = true;

                }
                // The start canvas is hidden and the driving canvas shown in the same frame the
                // race begins.
                startCanvas.SetActive(false);
                RccCanvas.SetActive(true);
            }
            // Runs on every countdown frame and moves the back counter at most slideSpeed units
            // per second toward targetTransform, so it stops on arrival instead of overshooting.
            backCounter.position = Vector3.MoveTowards(backCounter.position, targetTransform.position, Time.deltaTime * slideSpeed);
        } else if (gameModd == 0) {
            racingTime += Time.deltaTime;
            // Example: racingTime 75.437 gives hundredths 7543 % 100 = 43, seconds 75 % 60 = 15
            // and minutes 1, shown as 01:15:43.
            int hundredths = (int)(racingTime * 100) % 100;
            raceTimeSecond = (int)racingTime % 60;
            raceTimeMinute = (int)racingTime / 60;
            RaceTimeText.text = raceTimeMinute.ToString("00") + ":" + raceTimeSecond.ToString("00") + ":" +
            hundredths.ToString("00");
        }

    }

    public void RestartLevel() {
        // Reloads the active scene by name, so every field here starts again from its scene value.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    
    public void GoMenu() {
        // Loads the scene at build index 0.
        SceneManager.LoadScene(0);
    }
}
