using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class ButtonEventBack : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    Camera myCamera;
    Camera myCamera2;
    IEnumerator coroutine;
    GameObject mniCam;
    /// <summary>
    /// Pointer handlers below do nothing until WaitAndPrint assigns the cameras, 3.5 seconds after
    /// Start.
    /// </summary>
    private void Start()
    {
        coroutine = WaitAndPrint(3.5f);
        StartCoroutine(coroutine);
        // GameObject.Find returns only active objects, so MiniCam must be active when Start runs.
        mniCam = GameObject.Find("MiniCam");
    }

    /// <summary>
    /// While held, the "door" camera and its listener replace the main camera and MiniCam is
    /// hidden.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (myCamera == null)
            return;
        myCamera.enabled = true;
		myCamera2.enabled = false;
		mniCam.SetActive (false);
        myCamera.GetComponent<AudioListener>().enabled = true;
    }

    /// <summary>
    /// Release restores the main camera and MiniCam and silences the door camera's listener.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        if (myCamera == null)
            return;
        myCamera.enabled = false;
        myCamera2.enabled = true;
        myCamera.GetComponent<AudioListener>().enabled = false;
        mniCam.SetActive(true);
    }

    IEnumerator WaitAndPrint(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // In the scene named here both cameras stay unassigned.
        if (SceneManager.GetActiveScene().name != "Perde 10 - Multiplayer")
        {
            myCamera = GameObject.FindWithTag("door").GetComponent<Camera>();
            myCamera2 = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
        }
        
    }
}
