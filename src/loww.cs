/*
 * The level-0 quality option. Start applies and highlights it if "quality" is 0, which is also the
 * value when nothing is saved. A click plays a sound, applies and saves level 0, re-runs
 * terraindetail.Start on Terainn and greys normal and high.
 */
using UnityEngine;

public class loww : MonoBehaviour {
    
    public Transform Terainn;
    public TextMesh normal, high;

    void Start () {
        if (PlayerPrefs.GetInt("quality") == 0)
        {
            GetComponent<TextMesh>().color = Color.white;
            QualitySettings.SetQualityLevel(0);

        }


    }

    void Update () {
		
	}

    void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        GetComponent<TextMesh>().color = Color.white;

        QualitySettings.SetQualityLevel(0);
        PlayerPrefs.SetInt("quality", 0);
        Terainn.GetComponent<terraindetail>().Start();
        normal.color = Color.gray;
        high.color = Color.gray;

    }
}
