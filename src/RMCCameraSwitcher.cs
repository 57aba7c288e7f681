using UnityEngine;

/// <summary>
/// Cameras are collected once at Start, so ones tagged or enabled later are missed.
/// </summary>
public class RMCCameraSwitcher : MonoBehaviour {

    //Cameras array
    private GameObject[] cameras;
    //Active camera
    private int actCamera;

    // Use this for initialization
    void Start ()
    {
        //Instead of loading static array in Inspector i find all cameras on the level with tag
        //This is more flexible for designers
        cameras = GameObject.FindGameObjectsWithTag("MainCamera");
    }

    void Update()
    {

    }
}
