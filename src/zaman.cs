/*
 * Spends one stored "Slow" charge to run the game at 0.4 time scale and shrinks a bar until five
 * scaled seconds pass, then restores normal speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class zaman : MonoBehaviour
{
    public bool basla;
    public float Zamann;
    public Text te;
    public Transform image;

    void Start()
    {
        te.text = "x" + PlayerPrefs.GetInt("Slow");
    }

    void Update() {
      
      if (basla)
        {
            // Time.deltaTime is scaled, so at 0.4 the effect lasts about 12.5 real seconds; the
            // bar's width falls from 1, reaching 0.6 after 2 scaled seconds.
            Zamann += Time.deltaTime;
            image.GetComponent<RectTransform>().localScale = new Vector3((5f - Zamann) / 5f, 1, 1);
            
            if (Zamann > 5)
            {
                basla = false;
               Time.timeScale = 1;
            }

           
        }
    }

    public void SlowMotion()
    {
        // With no charges left nothing happens; a call while the effect runs restarts its timer.
        if (PlayerPrefs.GetInt("Slow") > 0)
        {
            PlayerPrefs.SetInt("Slow", PlayerPrefs.GetInt("Slow") - 1);
            te.text = "x" + PlayerPrefs.GetInt("Slow");
            Zamann = 0;
            Time.timeScale = 0.4f;
            basla = true;
        }
    }
}
