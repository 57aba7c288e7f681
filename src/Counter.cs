/*
 * Runs a countdown race timer and pays the player once when they finish. Each LateUpdate advances
 * timer, derives xTime in whole seconds from totalTime, and writes it with a hundredths count to
 * sceneStarter.BackTimer. If xTime falls to 0.1 or below without a win, the finish canvas shows "0
 * $". WinnerFinish must be called after isWinTheGame is set true; it adds a reward to the stored
 * PlayerMoney, chosen by the seconds remaining, and records it on the GameSenarioScript found in
 * Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Counter : MonoBehaviour
{
    public float totalTime = 20f;
    private float timer;
    public int rank1Money = 1000;
    public int rank1Time = 10;
    public int rank2Money = 1000;
    public int rank2Time = 5;
    public int rank3Money = 1000;
    public int addTime2 = 15;
    public int addTime3 = 20;
    public int addTime4 = 10;
    public SceneStarter sceneStarter;
    public GameSenarioScript myGameSenario;
    public Text MoneyText;
    /// <summary>
    /// Starts high so that the time-out check cannot fire before the first LateUpdate computes the
    /// real value.
    /// </summary>
    public float xTime = 50f;
    bool gameMod;
    private bool timeOutPending = true;
    public bool isWinTheGame = false;
    private float seconds;
    private bool isFinishGame;
    bool winnerPaid = false;
    GameSenarioScript gms;
    void Start()
    {
        if (PlayerPrefs.GetInt("GameMod") == 1)
        {
            gameMod = true;
            // gms is only looked up when the saved GameMod is 1.
            gms = GameObject.FindWithTag("GameSenario").GetComponent<GameSenarioScript>();
        }
        else
        {
            gameMod = false;
        }
    }
    void LateUpdate()
    {
        // Time ran out before a finish: show the finish screen with nothing earned; clearing
        // timeOutPending keeps this from repeating.
        if (xTime <= .1 && timeOutPending && !isWinTheGame && !winnerPaid)
        {
            isFinishGame = true;
            myGameSenario.RccCanvas.SetActive(false);
            myGameSenario.finishCanvas.SetActive(true);
            MoneyText.text = "0 $";
            isWinTheGame = false;
            timeOutPending = false;
        }
        else
        {

            // This branch also runs after a time-out or a payment, so timer keeps counting and
            // xTime drops below zero.
            timer += Time.deltaTime;
                seconds = (int)timer;
                xTime = totalTime - seconds;
                sceneStarter.BackTimer.text = xTime.ToString();
                // The part after the colon counts the hundredths down from 99 to 00: timer 7.6 gives
                // 99 - (760 % 100) = 39, so "13:39".
                sceneStarter.BackTimer.text = xTime.ToString("00") + ":" + ((99 - ((int)(timer * 100) % 100))).ToString("00");

        }

    }
    /// <summary>
    /// Pays once: clearing isWinTheGame makes later calls do nothing, and setting winnerPaid stops
    /// the time-out branch.
    /// </summary>
    public void WinnerFinish()
    {
        if(isWinTheGame == true)
        {
            // With rank1Time 10 and rank2Time 5: xTime 12 pays rank1Money, 7 pays rank2Money and 3
            // pays rank3Money; at 0 or below no tier matches, but the flags below are still set.
            if (xTime >= rank1Time)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + rank1Money);
                MoneyText.text = rank1Money.ToString();
                gms.finishRank1.text = PlayerPrefs.GetString("PlayerName");
                gms.earnedCarMoney = rank1Money;
            }
            else if (xTime < rank1Time && xTime >= rank2Time)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + rank2Money);
                MoneyText.text = rank2Money.ToString();
                gms.finishRank1.text = PlayerPrefs.GetString("PlayerName");
                gms.earnedCarMoney = rank2Money;
            }
            else if (xTime < rank2Time && xTime > 0)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") + rank3Money);
                MoneyText.text = rank3Money.ToString();
                gms.finishRank1.text = PlayerPrefs.GetString("PlayerName");
                gms.earnedCarMoney = rank3Money;
            }
            timeOutPending = false;
            isWinTheGame = false;
            winnerPaid = true;

        }
    }
}
