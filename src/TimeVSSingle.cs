/*
 * Stores the chosen race mode in PlayerPrefs under GameMod. Single writes 0, Time writes 1, and
 * Start writes 0 only when no value exists yet.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TimeVSSingle : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (!PlayerPrefs.HasKey("GameMod"))
        {
            PlayerPrefs.SetInt("GameMod", 0);
        }
    }

    public void Single()
    {
        PlayerPrefs.SetInt("GameMod", 0);

    }
    public void Time()
    {
        PlayerPrefs.SetInt("GameMod", 1);

    }
}
