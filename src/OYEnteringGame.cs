/*
 * Holds a public levelMulti flag; Start and GoLevelMulti have empty bodies.
 */
using UnityEngine;

public class OYEnteringGame : MonoBehaviour {

    public bool levelMulti;

    void Start () {
		
	}

    void GoLevelMulti()
    {

    }
	
}
