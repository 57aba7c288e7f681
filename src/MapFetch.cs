/*
 * Holds nine leaderboard GameObject slots and a SetLevel method that takes a level number.
 */
using UnityEngine;

public class MapFetch : MonoBehaviour
{
    public GameObject[] leaderboards = new GameObject[9];
    public void SetLevel(int myLevel)
    {

    }

}
