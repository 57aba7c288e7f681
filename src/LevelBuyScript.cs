/*
 * Stores whether each of eight levels has been bought, and the player's money, in PlayerPrefs, and
 * mirrors that state in the scene. Each level index 1 to 8 has a flag key LevelN, which is 0 while
 * unbought and 1 once bought; the object at levels[N] is active while its flag is 0. Start creates
 * missing flags as 0 and applies the stored ones. Each BuyLevelN handler checks PlayerMoney
 * against the price, deducts it, sets the flag, hides the object and refreshes both money texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelBuyScript : MonoBehaviour {
    public Text moneyText;
    public Text moneyTextMap;
    /// <summary>
    /// Only indices 1 to 8 are read in this class, matching the keys Level1 to Level8.
    /// </summary>
    public Transform[] levels = new Transform[9];

    void Start() {
        // Only the map money text is filled at start; moneyText is first written by a purchase.
        moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        // A missing key counts as a first run for that level: its object is shown and the flag is
        // saved as 0, so later runs read the level as unbought.
        if (!PlayerPrefs.HasKey("Level1")) {
            levels[1].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Level1", 0);
        }
        if (!PlayerPrefs.HasKey("Level2")) {
            levels[2].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Level2", 0);
        }
        if (!PlayerPrefs.HasKey("Level3")) {
            levels[3].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Level3", 0);
        }
        if (!PlayerPrefs.HasKey("Level4")) {
            levels[4].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Level4", 0);
        }
        if (!PlayerPrefs.HasKey("Level5")) {
            levels[5].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Level5", 0);
        }
        if (!PlayerPrefs.HasKey("Level6")) {
            levels[6].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Level6", 0);
        }
        if (!PlayerPrefs.HasKey("Level7")) {
            levels[7].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Level7", 0);
        }
        if (!PlayerPrefs.HasKey("Level8")) {
            levels[8].gameObject.SetActive(true);
            PlayerPrefs.SetInt("Level8", 0);
        } else {
            // Flag 0 keeps the level's object visible; any other value, 1 after a purchase, hides
            // it.
            if (PlayerPrefs.GetInt("Level1") == 0) {
                levels[1].gameObject.SetActive(true);
            } else {
                levels[1].gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Level2") == 0) {
                levels[2].gameObject.SetActive(true);
            } else {
                levels[2].gameObject.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level3") == 0) {
                levels[3].gameObject.SetActive(true);
            } else {
                levels[3].gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Level4") == 0) {
                levels[4].gameObject.SetActive(true);
            } else {
                levels[4].gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Level5") == 0) {
                levels[5].gameObject.SetActive(true);
            } else {
                levels[5].gameObject.SetActive(false);
            }
            if (PlayerPrefs.GetInt("Level6") == 0) {
                levels[6].gameObject.SetActive(true);
            } else {
                levels[6].gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Level7") == 0) {
                levels[7].gameObject.SetActive(true);
            } else {
                levels[7].gameObject.SetActive(false);
            }

            if (PlayerPrefs.GetInt("Level8") == 0) {
                levels[8].gameObject.SetActive(true);
            } else {
                levels[8].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Example: with 500 stored and a price of 300, PlayerMoney becomes 200, levels[1] is hidden,
    /// Level1 is saved as 1 and both texts show 200; with 250 stored, nothing changes.
    /// </summary>
    public void BuyLevel1(int price) {
        if (PlayerPrefs.GetInt("PlayerMoney") >= price) {
            // The balance is read from PlayerPrefs at the moment of purchase and written back at
            // once, before the level flag is saved.
            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - price);
            levels[1].gameObject.SetActive(false);
            PlayerPrefs.SetInt("Level1", 1);
            // Both texts are refreshed from the stored value, so they match PlayerPrefs after the
            // purchase.
            moneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
            moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        }
    }
    /// <summary>
    /// Same steps as BuyLevel1, applied to levels[2] and the Level2 key.
    /// </summary>
    public void BuyLevel2(int price) {
        if (PlayerPrefs.GetInt("PlayerMoney") >= price) {
            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - price);
            levels[2].gameObject.SetActive(false);
            PlayerPrefs.SetInt("Level2", 1);
            moneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
            moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        }
    }
    /// <summary>
    /// Same steps as BuyLevel1, applied to levels[3] and the Level3 key.
    /// </summary>
    public void BuyLevel3(int price) {
        if (PlayerPrefs.GetInt("PlayerMoney") >= price) {
            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - price);
            levels[3].gameObject.SetActive(false);
            PlayerPrefs.SetInt("Level3", 1);
            moneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
            moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        }
    }
    /// <summary>
    /// Same steps as BuyLevel1, applied to levels[4] and the Level4 key.
    /// </summary>
    public void BuyLevel4(int price) {
        if (PlayerPrefs.GetInt("PlayerMoney") >= price) {
            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - price);
            levels[4].gameObject.SetActive(false);
            PlayerPrefs.SetInt("Level4", 1);
            moneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
            moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        }
    }
    /// <summary>
    /// Same steps as BuyLevel1, applied to levels[5] and the Level5 key.
    /// </summary>
    public void BuyLevel5(int price) {
        if (PlayerPrefs.GetInt("PlayerMoney") >= price) {
            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - price);
            levels[5].gameObject.SetActive(false);
            PlayerPrefs.SetInt("Level5", 1);
            moneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
            moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        }
    }
    /// <summary>
    /// Same steps as BuyLevel1, applied to levels[6] and the Level6 key.
    /// </summary>
    public void BuyLevel6(int price) {
        if (PlayerPrefs.GetInt("PlayerMoney") >= price) {
            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - price);
            levels[6].gameObject.SetActive(false);
            PlayerPrefs.SetInt("Level6", 1);
            moneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
            moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        }
    }

    /// <summary>
    /// Same steps as BuyLevel1, applied to levels[7] and the Level7 key.
    /// </summary>
    public void BuyLevel7(int price) {
        if (PlayerPrefs.GetInt("PlayerMoney") >= price) {
            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - price);
            levels[7].gameObject.SetActive(false);
            PlayerPrefs.SetInt("Level7", 1);
            moneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
            moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        }
    }

    /// <summary>
    /// Same steps as BuyLevel1, applied to levels[8] and the Level8 key.
    /// </summary>
    public void BuyLevel8(int price) {
        if (PlayerPrefs.GetInt("PlayerMoney") >= price) {
            PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - price);
            levels[8].gameObject.SetActive(false);
            PlayerPrefs.SetInt("Level8", 1);
            moneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
            moneyTextMap.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
        }
    }
}
