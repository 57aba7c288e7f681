/*
 * When the object is clicked, plays its sound and then quits the application.
 */
using UnityEngine;

public class exitt : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}

    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        Application.Quit();
    }
}
