/*
 * The level-1 quality option. Start applies and highlights it if "quality" is 1. A click plays a
 * sound, applies and saves level 1, re-runs terraindetail.Start on Terainn and greys low and high.
 */
using UnityEngine;

public class golgeli : MonoBehaviour
{

    public Transform Terainn;
    public TextMesh low, high;


    void Start()
    {


        if (PlayerPrefs.GetInt("quality") == 1)
        {
            GetComponent<TextMesh>().color = Color.white;

            QualitySettings.SetQualityLevel(1);

        }
    }

    void Update()
    {

    }

    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        GetComponent<TextMesh>().color = Color.white;

        QualitySettings.SetQualityLevel(1);
        PlayerPrefs.SetInt("quality", 1);
        // Start is called directly so the terrain component runs again for the new level.
        Terainn.GetComponent<terraindetail>().Start();
        high.color = Color.gray;
        low.color = Color.gray;

    }
}
