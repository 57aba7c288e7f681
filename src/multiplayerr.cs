/*
 * On click, plays a sound and switches the main camera's CameraMenu to the multiplayer view.
 */
using UnityEngine;

public class multiplayerr : MonoBehaviour {


	void Start () {
			
	}
	

	void Update () {
		
	}

    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        // The other flags are cleared explicitly because CameraMenu checks singleplayer before
        // multiplayer, so a leftover true would win.
        Camera.main.GetComponent<CameraMenu>().singleplayer = false;
        Camera.main.GetComponent<CameraMenu>().multiplayer = true;
        Camera.main.GetComponent<CameraMenu>().settings = false;
        Camera.main.GetComponent<CameraMenu>().shop = false;
    }


}
