/*
 * Steps through a list of levels in a menu, with one instance per arrow and sag choosing the
 * direction. A click moves the index sayi with wraparound. It pushes that index to the Basla
 * component on Sİngle and to the other arrow's singleSagsol so both arrows stay on the same level,
 * then swaps the preview material. Finally it shows a lock and price for levels not marked as
 * bought in PlayerPrefs, and switches on one of four scene objects chosen per level.
 */
using UnityEngine;
using UnityEngine.UI;

public class singleSagsol : MonoBehaviour
{
    public Transform Diger;
    public Transform Sİngle;
    /// <summary>
    /// One preview material per level; its length sets the level count and must be at least one,
    /// since even an empty array ends up reading leveller[0].
    /// </summary>
    public Material[] leveller;
    /// <summary>
    /// Price per level, read at the same index as leveller, so it needs at least as many entries.
    /// </summary>
    public int[] paralar;
    public Transform LevelPara;
    public bool sag;
    /// <summary>
    /// Zero-based index of the shown level, kept equal on both arrows by the assignment to Diger.
    /// </summary>
    public int sayi;
    public TextMesh pro;
    public GameObject Lock;
    public GameObject Gunesli;
    public GameObject Yagmurlu;
    public GameObject Karli;
    public GameObject Gace;

    /// <summary>
    /// Runs on a click on this object's collider; it needs an AudioSource here, Basla and
    /// MeshRenderer on Sİngle, and a singleSagsol on Diger.
    /// </summary>
    private void OnMouseDown()
    {
        GetComponent<AudioSource>().Play();
        if (sag)
        {
            // Forward step wraps: with 21 materials, sayi 20 becomes 0.
            if (sayi < leveller.Length - 1)
            {
                sayi++;
                
            }
            else
            {
                sayi = 0;
                
            }
            Sİngle.GetComponent<Basla>().Level = sayi;
            // Without this the other arrow would keep its old index and step from the wrong level
            // on its next click.
            Diger.GetComponent<singleSagsol>().sayi = sayi;
            Sİngle.GetComponent<MeshRenderer>().material = leveller[sayi];

        }
        else
        {
            // Backward step wraps: sayi 0 becomes leveller.Length - 1, for example 20 with 21
            // materials.
            if (sayi > 0)
            {
                sayi--;
                
            }
            else
            {
                sayi = leveller.Length - 1;
                
            }
            Sİngle.GetComponent<Basla>().Level = sayi;
            Diger.GetComponent<singleSagsol>().sayi = sayi;
            Sİngle.GetComponent<MeshRenderer>().material = leveller[sayi];

        }
        // Shown one-based, so sayi 4 with 21 materials gives "5/21".
        pro.text = (sayi + 1).ToString() + "/" + leveller.Length.ToString();

        // Level keys are one-based ("Level1" for sayi 0); an unset key reads as 0, so a level
        // counts as bought only when its key holds exactly 1.
        if (PlayerPrefs.GetInt("Level" + (sayi + 1).ToString()) != 1)
        {
            LevelPara.gameObject.SetActive(true);
            Lock.SetActive(true);
            // Gives the satinAl component on Lock the current index and its price from paralar.
            Lock.GetComponent<satinAl>().a = sayi;
            Lock.GetComponent<satinAl>().money = paralar[sayi];
            // The first level never shows the lock or price, whatever its stored key holds.
            if (sayi == 0)
            {
                Lock.SetActive(false);
                LevelPara.gameObject.SetActive(false);
            }
        }
        else
        {
            Lock.SetActive(false);
            LevelPara.gameObject.SetActive(false);
        }

        // Written on every click, whether or not LevelPara is visible.
        LevelPara.transform.GetChild(0).GetComponent<TextMesh>().text = paralar[sayi].ToString();
        // Exactly one of Gace, Karli, Yagmurlu and Gunesli is active for each index from 0 to 20:
        // Gunesli for 0, 1, 11, 12, 19, 20; Gace for 2, 7, 8, 9, 14, 16, 17; Yagmurlu for 3, 10,
        // 13, 15; Karli for 4, 5, 6, 18. An index above 20 matches no branch and leaves all four
        // as they were.
        if (sayi == 0)
        {

            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }

        else if (sayi == 1)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }

        else if (sayi == 2)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 3)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(true);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 4)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(true);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 5) {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(true);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 6)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(true);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 7)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 8)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 9)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 10)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(true);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 11)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }

        else if (sayi == 12)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }

        else if (sayi == 13)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(true);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 14)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 15)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(true);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 16)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 17)
        {
            Gace.gameObject.SetActive(true);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 18)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(true);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(false);
        }

        else if (sayi == 19)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }

        else if (sayi == 20)
        {
            Gace.gameObject.SetActive(false);
            Karli.gameObject.SetActive(false);
            Yagmurlu.gameObject.SetActive(false);
            Gunesli.gameObject.SetActive(true);
        }
    }
}
