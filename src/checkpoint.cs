/*
 * Saves this checkpoint's number as "check" and plays a sound when something enters the trigger
 * while a different number is saved.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour {

    public int Check;
    public bool once = true;

    void OnTriggerEnter()
    {
        // once is cleared only after a save. Entering while the saved value already matches leaves
        // the checkpoint armed.
        if (once)
        {
            if (PlayerPrefs.GetInt("check") != Check)
            {
                PlayerPrefs.SetInt("check", Check);
                GetComponent<AudioSource>().Play();

                once = false;
            }
        }
    }
}
