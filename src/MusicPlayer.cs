using UnityEngine;

public class MusicPlayer : MonoBehaviour {
    public AudioSource[] list = new AudioSource[5];
    

    void Start() {
        // Integer Random.Range excludes its upper bound, so only sources 0 to 3 can start, four
        // seconds after load.
        list[Random.Range(0,4)].PlayDelayed(4f);
    }
}
