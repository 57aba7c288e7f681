/*
 * Runs a countdown. A coroutine waits one second, decrements a, plays a clip when a reaches 3, 2,
 * 1 or 0, starts itself again and writes a into te. At 0 it also sets Basladi and hides te's
 * parent. A countdown starts from Start when Basla is set, from Baslat, or from LateUpdate in
 * scene 22.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gerisay : MonoBehaviour
{
    public AudioClip uc;
    public AudioClip iki;
    public AudioClip bir;
    public AudioClip go;





    public UnityEngine.UI.Text te;
    /// <summary>
    /// a starts at 5. The first tick shows 4 with no clip, and the 3 clip plays two seconds in.
    /// </summary>
    public int a = 5;
    public bool Basladi;

    /// <summary>
    /// While Basla is true, no automatic countdown has started yet.
    /// </summary>
    public bool Basla = true;

    void Start()
    {

        if (Basla)
        {
            StartCoroutine(wait());
            // Cleared so that LateUpdate in scene 22 does not start a second countdown.
            Basla = false;
        }

    }

    /// <summary>
    /// This starts a coroutine without checking Basla. Each running coroutine decrements a, so two
    /// at once count down twice as fast.
    /// </summary>
    public void Baslat()
    {
        StartCoroutine(wait());
    }

    void LateUpdate()
    {

        // In scene 22 this check runs every frame, so setting Basla back to true starts a fresh
        // countdown on the next frame.
        if (Application.loadedLevel == 22)
        {

            if (Basla)
            {
                StartCoroutine(wait());

                Basla = false;
            }


        }


    }

    IEnumerator wait()
    {


        yield return new WaitForSeconds(1f);


        a--;

        if (a == 3)
        {
            GetComponent<AudioSource>().clip = uc;
            GetComponent<AudioSource>().Play();


        }
        else if (a == 2)
        {
            GetComponent<AudioSource>().clip = iki;
            GetComponent<AudioSource>().Play();

        }
        else if (a == 1)
        {
            GetComponent<AudioSource>().clip = bir;
            GetComponent<AudioSource>().Play();

        }
        else if (a == 0)
        {
            GetComponent<AudioSource>().clip = go;
            GetComponent<AudioSource>().Play();

            Basladi = true;


            te.transform.parent.gameObject.SetActive(false);

        }






        // The successor starts before the text is written. The text shows a after the decrement,
        // for example 4 on the first tick.
        StartCoroutine(wait());
        te.text = a.ToString();

    }
}
