/*
 * A level picker. Sag and Sol step deger through image with wraparound, then show the image, an
 * "n/total" counter and the level's price. This object is shown only while that level's unlock
 * flag is not 1. KilitAc buys the current level from "money", and Yukle loads scene deger + 1
 * once, only while this object is hidden. leveldeger needs at least as many entries as image.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelSon : MonoBehaviour {

    public int deger;

    public Texture[] image;
    public RawImage Tiklanacak;
    public Text text;
    public Text dollar;

    public int[] leveldeger;

    public bool once = true;

    void Start () {
		
	}

    public void Sag()
    {
        // With 3 images, deger goes 0, 1, 2 and then back to 0.
        if (deger < image.Length - 1)
        {
            deger++;
        }
        else
        {
            deger = 0;
        }

        Tiklanacak.texture = image[deger];
        // Shown numbers are 1-based: deger 0 gives "1/3".
        text.text = (deger + 1).ToString() + "/" + image.Length;
        dollar.text = leveldeger[deger].ToString();

        // Unlock flags are keyed Level1, Level2 and so on by deger + 1. Only a stored 1 counts as
        // unlocked.
        if (PlayerPrefs.GetInt("Level" + (deger + 1).ToString()) != 1)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void Sol()
    {
        if (deger == 0)
        {
            deger = image.Length - 1;
        }
        else
        {
            deger--;
        }

        Tiklanacak.texture = image[deger];
        text.text = (deger + 1).ToString() + "/" + image.Length;
        dollar.text = leveldeger[deger].ToString();

        if (PlayerPrefs.GetInt("Level" + (deger + 1).ToString()) != 1)
        {
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void KilitAc()
    {



        // The comparison is strict: with a price of 100 and exactly 100 money, the purchase is
        // refused.
        if (leveldeger[deger] < PlayerPrefs.GetInt("money"))
        {
            gameObject.SetActive(false);
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - leveldeger[deger]);
            PlayerPrefs.SetInt("Level" + (deger + 1).ToString(), 1);
        }








    }

    public void Yukle()
    {

        if (once)
        {

            if (gameObject.activeSelf == false)
            {
                // Image index 0 loads scene 1.
                Application.LoadLevel(deger + 1);

                // After the first load, later calls to Yukle do nothing.
                once = false;
            }

        }





    }
}
