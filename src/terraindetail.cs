/*
 * Sets the terrain's detail density from the saved "quality" value: 0 gives 0, 1 gives 0.2 and 2
 * gives 0.6.
 */
using UnityEngine;

public class terraindetail : MonoBehaviour
{
    // Start is called before the first frame update
    public void Start()
    {
       // Any other value keeps the terrain's own setting; an unset key reads as 0 and hides all
       // details.
       if(PlayerPrefs.GetInt("quality") == 0)
       {
        GetComponent<Terrain>().detailObjectDensity = 0;
       }
       if(PlayerPrefs.GetInt("quality") == 1)
       {
        GetComponent<Terrain>().detailObjectDensity = 0.2f;
       }
       if(PlayerPrefs.GetInt("quality") == 2)
       {
        GetComponent<Terrain>().detailObjectDensity = 0.6f;
       }
      
    }
}
