/*
 * Each frame, places this object distanceY units straight above the target and, unless it is named
 * MiniCam, turns it to the target's yaw minus 90 degrees; a yaw of 120 gives 30.
 */
using UnityEngine;

public class MiniMapFollowTarget : MonoBehaviour {
    public Transform target;
    public int distanceY = 30;
    public float speed = 10f;
    void Update() {
        transform.position = new Vector3(target.position.x,target.position.y+distanceY,target.position.z);
        if (transform.name!="MiniCam") {
            transform.eulerAngles = new Vector3(0,target.eulerAngles.y-90,0);
        }
        
    }
}
