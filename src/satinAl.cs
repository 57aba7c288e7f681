using UnityEngine;

/// <summary>
/// The 3D lock. singleSagsol sets a, the level index, and money, its price.
/// </summary>
public class satinAl : MonoBehaviour {

    public int a;
    public int money;

    void OnMouseDown()
    {
        // A strict comparison, as in levelSon.KilitAc: money equal to the price does not buy.
        if (PlayerPrefs.GetInt("money") > money)
        {
            PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - money);
            PlayerPrefs.SetInt("Level" + (a + 1).ToString(), 1);
            gameObject.SetActive(false);
        }
    }
}
