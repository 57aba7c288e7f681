/*
 * The level-2 quality option. Start applies and highlights it if "quality" is 2. A click plays a
 * sound, applies and saves level 2, re-runs terraindetail.Start on Terainn and greys normal and
 * low.
 */
using UnityEngine;

public class highh : MonoBehaviour {

    public Transform Terainn;
    public TextMesh normal, low;


    void Start()
    {


        if (PlayerPrefs.GetInt("quality") == 2)
        {

            GetComponent<TextMesh>().color = Color.white;

            QualitySettings.SetQualityLevel(2);

        }



    }
    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();

        GetComponent<TextMesh>().color = Color.white;

        QualitySettings.SetQualityLevel(2);
        PlayerPrefs.SetInt("quality", 2);
        Terainn.GetComponent<terraindetail>().Start();
        normal.color = Color.gray;
        low.color = Color.gray;

    }
}
