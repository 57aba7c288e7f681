/*
 * While the button is held, the door camera replaces the main camera and the MiniCam object is
 * hidden; releasing restores both. MiniCam is found at once in Start, but the cameras are only
 * found by the delayed coroutine, so earlier presses are ignored. In the scene named "Perde 10 -
 * Multiplayer" the cameras are never assigned, so presses stay ignored there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class ButtonEventBack : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    Camera doorCamera;
    Camera mainCamera;
    IEnumerator coroutine;
    GameObject miniCam;
    /// <summary>
    /// Pointer handlers below do nothing until WaitAndFindCameras assigns the cameras, 3.5 seconds
    /// after Start.
    /// </summary>
    private void Start()
    {
        coroutine = WaitAndFindCameras(3.5f);
        StartCoroutine(coroutine);
        miniCam = GameObject.Find("MiniCam");
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Only doorCamera is checked because mainCamera is assigned in the same coroutine step, so
        // the two are set together.
        if (doorCamera == null)
            return;
        doorCamera.enabled = true;
		mainCamera.enabled = false;
		miniCam.SetActive (false);
        doorCamera.GetComponent<AudioListener>().enabled = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (doorCamera == null)
            return;
        doorCamera.enabled = false;
        mainCamera.enabled = true;
        doorCamera.GetComponent<AudioListener>().enabled = false;
        miniCam.SetActive(true);
    }

    IEnumerator WaitAndFindCameras(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (SceneManager.GetActiveScene().name != "Perde 10 - Multiplayer")
        {
            doorCamera = GameObject.FindWithTag("door").GetComponent<Camera>();
            mainCamera = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
        }
        
    }
}
