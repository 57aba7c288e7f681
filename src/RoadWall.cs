using UnityEngine;

public class RoadWall : MonoBehaviour {
    [HideInInspector]
    public int wallIndex=1;

	void Start () {
	
	}
    void OnTriggerEnter(Collider other)
    {
        CarHandler carHandler = other.transform.root.gameObject.GetComponent<CarHandler>();
        // A crossing counts only for the car expecting this wall, so walls passed out of order add
        // nothing.
        if(carHandler!=null && carHandler.getNextPointIndexSystem() == wallIndex)
        {
            carHandler.numbersOfCrossedTheCheckPoint++;
        }

    }

    void OnTriggerExit(Collider other)
    {
        CarHandler carHandler = other.transform.root.gameObject.GetComponent<CarHandler>();
        if(carHandler!=null && carHandler.getNextPointIndexSystem() == wallIndex)
        {
            // Leaving the trigger records this wall as the car's last passed point, which the
            // ranking uses.
            Vector3 newDir = other.gameObject.transform.position - gameObject.transform.position;
            if(Vector3.Dot(transform.forward,newDir)<0)
            {
                carHandler.setLastPtIndex(wallIndex);
            }
            else
            {
                carHandler.setLastPtIndex(wallIndex);
            }

        }
    }

    public void setWallIndex(int index)
    {
        wallIndex = index;
    }

    

}
