/*
 * Cycles the menu language on each click: it plays the attached AudioSource, moves currentLang one
 * step around a fixed ring of language names, and writes the "singleplayer" entry of a Lang object
 * into the singleplayer TextMesh.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class TestGUI : MonoBehaviour
{
    /// <summary>
    /// Starting point of the ring; the first click moves it to "German".
    /// </summary>
    private string currentLang = "French";
    public TextMesh singleplayer;
    public Text checkpoint;
    public Text multiplayer;
    public Text settings;
    public Text quality;
    public Text language;
    public Text control;
    public Text sound;
    public Text onn;
    public Text off;
    public Text vibration;
    public Text buy;
    public Text watchVideo;
    public Text energy;
    public Text tilt;

    public void  OnEnable() {
    }
     public void  OnMouseDown( ) {
     
     	GetComponent<AudioSource>().Play();
        // Built from currentLang before the ring advances below, so the text written at the end
        // comes from the language that was selected before this click.
        var lang = new Lang("", currentLang, false);

        // Ring order is English, French, German, TR, Arabic, Spanish, Chinese, Porteguese,
        // Russian, then back to English; any other string leaves currentLang unchanged.
        if (currentLang == "English")
        {
            currentLang = "French";
        }
        
        else if (currentLang == "French")
        {
            currentLang = "German"; 
        }
        
        else if (currentLang == "German")
        {
            currentLang = "TR"; 
        }
        
        else if (currentLang == "TR")
        {
            currentLang = "Arabic"; 
        }
        
        else if (currentLang == "Arabic")
        {
            currentLang = "Spanish"; 
        }
        
        else if (currentLang == "Spanish")
        {
            currentLang = "Chinese"; 
        } 
        
        else if (currentLang == "Chinese")
        {
            currentLang = "Porteguese"; 
        }
        
        else if (currentLang == "Porteguese")
        {
            currentLang = "Russian"; 
        }   
        
        else if (currentLang == "Russian")
        {
            currentLang = "English"; 
        }       
          
        singleplayer.text = lang.getString("singleplayer");
    }
}
