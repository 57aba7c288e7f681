/*
 * Holds three bot fields and a player field, each starting at 9999, plus a racerRank list, all
 * hidden from the Inspector.
 */
using System.Collections;
using UnityEngine;

public class CheckPointScript : MonoBehaviour
{
    [HideInInspector]
    public int bot1Gecis = 9999;
    [HideInInspector]
    public int bot2Gecis = 9999;
    [HideInInspector]
    public int bot3Gecis = 9999;
    [HideInInspector]
    public int playerGecis = 9999;
    [HideInInspector]
    public ArrayList racerRank = new ArrayList();
}
