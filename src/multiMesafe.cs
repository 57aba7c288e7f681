/*
 * Shows race standing against one other player every frame. Whoever is closer to Bitis in
 * straight-line distance is ahead. The text gives the gap between the two players, green when
 * ahead and red when behind.
 */
using UnityEngine;

public class multiMesafe : MonoBehaviour
{
    public Transform OtherPlayer;
    public Transform Bitis;

    public UnityEngine.UI.Text te;
    void Start()
    {

    }

    void LateUpdate()
    {
        // A tie counts as behind, because the test is strictly less.
        if (Vector3.Distance(transform.position, Bitis.transform.position) < Vector3.Distance(OtherPlayer.transform.position, Bitis.transform.position))
        {

            // The cast truncates, so a gap of 12.9 units shows as 12.
            te.text = "1st :" + ((int)Vector3.Distance(transform.position, OtherPlayer.transform.position)).ToString() + ".m";
            te.color = Color.green;

        }
        else
        {

            te.text = "2st :" + ((int)Vector3.Distance(transform.position, OtherPlayer.transform.position)).ToString() + ".m";
            te.color = Color.red;

        }
    }



}
