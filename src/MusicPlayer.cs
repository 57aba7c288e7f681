using UnityEngine;

public class MusicPlayer : MonoBehaviour {
    public AudioSource[] list = new AudioSource[5];
    

    void Start() {
        // Integer Random.Range excludes its upper bound, so any of the sources can start, four
        // seconds after load.
        list[Random.Range(0,list.Length)].PlayDelayed(4f);
    }
}
