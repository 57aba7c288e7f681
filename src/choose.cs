/*
 * Each of the three panel buttons saves its value under "kontrol" and hides Panel: button saves 0,
 * accelo 1 and joy 2. The value 2 matches what JoyStickk writes.
 */
using UnityEngine;

public class choose : MonoBehaviour
{
    public Transform Panel;


    void Start()
    {

    }

    public void button()
    {
        PlayerPrefs.SetInt("kontrol", 0);
        Panel.gameObject.SetActive(false);


    }
    public void joy()
    {
        PlayerPrefs.SetInt("kontrol", 2);
        Panel.gameObject.SetActive(false);


    }

    public void accelo()
    {
        PlayerPrefs.SetInt("kontrol", 1);
        Panel.gameObject.SetActive(false);

    }

}
