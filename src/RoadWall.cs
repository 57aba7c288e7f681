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
            // Leaving the trigger ahead of the wall (its forward faces the previous point) records
            // this wall as the car's last passed point, which the ranking uses. Leaving it back
            // the way the car came takes back the crossing counted on entry.
            Vector3 newDir = other.gameObject.transform.position - gameObject.transform.position;
            if(Vector3.Dot(transform.forward,newDir)<0)
            {
                carHandler.setLastPtIndex(wallIndex);
            }
            else
            {
                carHandler.numbersOfCrossedTheCheckPoint--;
            }

        }
    }

    public void setWallIndex(int index)
    {
        wallIndex = index;
    }

    

}
