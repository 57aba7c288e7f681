/*
 * Runs a per-car upgrade shop on top of PlayerPrefs. For each car from 0 to 7 it tracks a level
 * from 0 to 3 for acceleration, top speed and brakes, plus a 0/1 nitro flag; buying charges the
 * next price from the stored PlayerMoney balance and raises the car's stored stat by a fixed step.
 * Start creates any missing level keys with 0, reads the selected car from the currentCar key and
 * draws the shop. Each of the four public, parameterless purchase methods picks the branch for
 * currentCar and buys at most one level. It then asks the ChangeCar component on the same
 * GameObject to refresh and redraws the price labels and fill bars. PlayerPrefs is the only state
 * shared between these steps, and the price tables in the purchase methods and in
 * ChangeUpgaredePriceText have to be kept equal by hand.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps no upgrade state of its own besides currentCar. Levels, money and car stats all live in
/// PlayerPrefs under string keys built from a category name and the car index, such as
/// upgradeBrake3 or 3maxBreakTorque, so any script reading those keys sees the values written here.
/// </summary>
public class UpgradeCarScript : MonoBehaviour
{
    /// <summary>
    /// Index of the car whose upgrades are bought and shown, expected to be 0 to 7; Start
    /// overwrites any Inspector value with the stored currentCar key. A value outside 0 to 7
    /// matches no branch anywhere, so purchases charge nothing and the labels and bars keep
    /// whatever they last showed.
    /// </summary>
    public int currentCar;
    /// <summary>
    /// Shows the PlayerMoney balance as a plain number. Only UpdateMoneyText writes it, and that
    /// runs only inside a purchase branch that actually spent money.
    /// </summary>
    public Text MoneyText;

    /// <summary>
    /// Price label on the acceleration button: ChangeUpgaredePriceText writes the cost of the next
    /// level here, or FULL once the car's acceleration level is 3.
    /// </summary>
    public Text acceloUpgradeButton;
    /// <summary>
    /// Acceleration progress bar; after ChangeUpgaredePriceText runs, its fillAmount is 0 at level
    /// 0, 0.333 at level 1, 0.666 at level 2 and 0.999 at level 3.
    /// </summary>
    public Image acceloImage;
    /// <summary>
    /// Top speed price label, same scheme as acceleration: the next level's price, or FULL at level
    /// 3.
    /// </summary>
    public Text maxSpeedUpgradeButton;
    /// <summary>
    /// Top speed progress bar, left at 0, 0.333, 0.666 or 0.999 according to the car's speed level.
    /// </summary>
    public Image maxSpeedImage;
    /// <summary>
    /// Brake price label, next price or FULL at level 3, written from the upgradeBrake key of the
    /// shown car.
    /// </summary>
    public Text brakeUpgradeButton;
    /// <summary>
    /// Brake progress bar, filled by the same level-to-fraction rule as the other two three-level
    /// bars.
    /// </summary>
    public Image brakeImage;
    /// <summary>
    /// Nitro price label: the single purchase price while the car's upgradeNOS flag is 0, FULL once
    /// it is 1; nitro has one step, not three.
    /// </summary>
    public Text nosUpgradeButton;
    /// <summary>
    /// Nitro bar, 0 before the purchase and 0.999 after it.
    /// </summary>
    public Image nosImage;
   

    // Start is called before the first frame update
    void Start()
    {
        // Seeds every car's four upgrade keys with level 0 only when the key is missing, so levels
        // a player has already paid for are kept across sessions. After this block the purchase
        // and label methods read real stored values for every car from 0 to 7.
        if (!PlayerPrefs.HasKey("upgradeAcceleration0"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration0", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed0"))
        {
            PlayerPrefs.SetInt("upgradeSpeed0", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake0"))
        {
            PlayerPrefs.SetInt("upgradeBrake0", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS0"))
        {
            PlayerPrefs.SetInt("upgradeNOS0", 0);
        }

        // Car 1 keys. The names are upgradeAcceleration, upgradeSpeed, upgradeBrake and upgradeNOS
        // followed by the car index, and the purchase and label methods use exactly these literal
        // strings, so a renamed key must be changed in all of them.
        if (!PlayerPrefs.HasKey("upgradeAcceleration1"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration1", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed1"))
        {
            PlayerPrefs.SetInt("upgradeSpeed1", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake1"))
        {
            PlayerPrefs.SetInt("upgradeBrake1", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS1"))
        {
            PlayerPrefs.SetInt("upgradeNOS1", 0);
        }

        // Car 2 keys. Nothing in this class loops over car indices, so adding a car means a block
        // like this plus a matching branch in all four purchase methods and in
        // ChangeUpgaredePriceText.
        if (!PlayerPrefs.HasKey("upgradeAcceleration2"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration2", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed2"))
        {
            PlayerPrefs.SetInt("upgradeSpeed2", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake2"))
        {
            PlayerPrefs.SetInt("upgradeBrake2", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS2"))
        {
            PlayerPrefs.SetInt("upgradeNOS2", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeAcceleration2"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration2", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed2"))
        {
            PlayerPrefs.SetInt("upgradeSpeed2", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake2"))
        {
            PlayerPrefs.SetInt("upgradeBrake2", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS2"))
        {
            PlayerPrefs.SetInt("upgradeNOS2", 0);
        }

        // Car 3 keys; HasKey is tested first so SetInt never resets a level back to 0 on a later
        // start.
        if (!PlayerPrefs.HasKey("upgradeAcceleration3"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration3", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed3"))
        {
            PlayerPrefs.SetInt("upgradeSpeed3", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake3"))
        {
            PlayerPrefs.SetInt("upgradeBrake3", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS3"))
        {
            PlayerPrefs.SetInt("upgradeNOS3", 0);
        }

        // Car 4 keys. Three of the four keys hold a level from 0 to 3, while the upgradeNOS key
        // holds only 0 or 1.
        if (!PlayerPrefs.HasKey("upgradeAcceleration4"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration4", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed4"))
        {
            PlayerPrefs.SetInt("upgradeSpeed4", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake4"))
        {
            PlayerPrefs.SetInt("upgradeBrake4", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS4"))
        {
            PlayerPrefs.SetInt("upgradeNOS4", 0);
        }

        // Car 5 keys, in the same order as for the other cars: acceleration, speed, brake, nitro.
        if (!PlayerPrefs.HasKey("upgradeAcceleration5"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration5", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed5"))
        {
            PlayerPrefs.SetInt("upgradeSpeed5", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake5"))
        {
            PlayerPrefs.SetInt("upgradeBrake5", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS5"))
        {
            PlayerPrefs.SetInt("upgradeNOS5", 0);
        }

        // Car 6 keys; like the rest, they are written only when absent.
        if (!PlayerPrefs.HasKey("upgradeAcceleration6"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration6", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed6"))
        {
            PlayerPrefs.SetInt("upgradeSpeed6", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake6"))
        {
            PlayerPrefs.SetInt("upgradeBrake6", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS6"))
        {
            PlayerPrefs.SetInt("upgradeNOS6", 0);
        }

        // Car 7 keys, the highest index any branch in this class handles.
        if (!PlayerPrefs.HasKey("upgradeAcceleration7"))
        {
            PlayerPrefs.SetInt("upgradeAcceleration7", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeSpeed7"))
        {
            PlayerPrefs.SetInt("upgradeSpeed7", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeBrake7"))
        {
            PlayerPrefs.SetInt("upgradeBrake7", 0);
        }

        if (!PlayerPrefs.HasKey("upgradeNOS7"))
        {
            PlayerPrefs.SetInt("upgradeNOS7", 0);
        }

        // Read after the keys exist. A missing currentCar key reads as 0, so a new player starts
        // on car 0, and this value has to be set before the label refresh below, which draws the
        // shop for it.
        currentCar = PlayerPrefs.GetInt("currentCar");

        // Draws prices and bars for the loaded car so the buttons show the right cost before the
        // first click.
        ChangeUpgaredePriceText(currentCar);
    }

    /// <summary>
    /// Copies the stored balance into MoneyText as an integer string; for example, after paying
    /// 1500 from 5000 it shows 3500. It is private and is called from every purchase branch that
    /// spent money.
    /// </summary>
    void UpdateMoneyText()
    {
        MoneyText.text = PlayerPrefs.GetInt("PlayerMoney").ToString();
    }

    /// <summary>
    /// Buys the next acceleration level for currentCar if the player can afford it. The stored
    /// level selects the price: level 0 pays the first price, 1 the second, 2 the third, and level
    /// 3 matches no condition, so a maxed car is not charged. First prices run from 1500 for car 0
    /// up to 5000 for cars 6 and 7, and each later level costs 500 more. Whether or not anything
    /// was bought, the ChangeCar info panel and the price labels are refreshed afterwards.
    /// </summary>
    public void CarUpgradeAcceleration()
    {
        // Dispatch on the car index; exactly one of these eight blocks runs for an index from 0 to
        // 7, none for anything else.
        if (currentCar == 0)
        {

            // Both the level and the balance must match. With level 0 and 1400 money this test
            // fails, and the else-if tests below need level 1 or 2, so nothing changes. Because
            // the tests form an else-if chain, one call buys one level even when the money would
            // cover all three.
            if (PlayerPrefs.GetInt("upgradeAcceleration0") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 1500)
            {
                // Money is taken before the stat is raised. The >= test above makes the new
                // balance zero or more; paying 1500 from exactly 1500 leaves 0.
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 1500);
                // Storing level 1 moves the next call to the 2000 branch. ChangeUpgaredePriceText
                // also reads this key to show 2000$ and a one-third bar.
                PlayerPrefs.SetInt("upgradeAcceleration0", 1);
                // Read-modify-write of the car-prefixed key 0maxEngineTorque. If that key was
                // never written, GetFloat returns 0 and the stored result is 400.
                float getCarAcceloValue = PlayerPrefs.GetFloat("0maxEngineTorque");
                // Every acceleration level, for every car, adds a flat 400, so three levels add
                // 1200 over the stored base.
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("0maxEngineTorque", getCarAcceloValue);
                // The money label is refreshed here, inside the branch that spent money, and not
                // in the failing case.
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration0") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 2000)
            {
                // Level 1 to 2 for car 0: with 2600 money, 2000 is paid, 600 remains and torque
                // rises by another 400, 800 above its base in total.
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2000);
                PlayerPrefs.SetInt("upgradeAcceleration0", 2);
                float getCarAcceloValue = PlayerPrefs.GetFloat("0maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("0maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration0") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                // Last acceleration level for car 0. After this the key holds 3, later calls fall
                // through every condition, and the label shows FULL.
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeAcceleration0", 3);
                float getCarAcceloValue = PlayerPrefs.GetFloat("0maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("0maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 1)
        {

            // Car 1 starts at 2500 rather than 1500 and steps 2500, 3000, 3500, so all three
            // levels cost 9000 in total.
            if (PlayerPrefs.GetInt("upgradeAcceleration1") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeAcceleration1", 1);
                float getCarAcceloValue = PlayerPrefs.GetFloat("1maxEngineTorque");
                getCarAcceloValue += 400;
                // Writes 1maxEngineTorque; each car's stats sit under keys prefixed with its own
                // index, so upgrading car 1 never changes car 0's torque.
                PlayerPrefs.SetFloat("1maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration1") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeAcceleration1", 2);
                float getCarAcceloValue = PlayerPrefs.GetFloat("1maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("1maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration1") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeAcceleration1", 3);
                float getCarAcceloValue = PlayerPrefs.GetFloat("1maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("1maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 2)
        {

            // Car 2 uses the same acceleration prices as car 1, 2500, 3000 and 3500, but reads and
            // writes its own keys, upgradeAcceleration2 and 2maxEngineTorque.
            if (PlayerPrefs.GetInt("upgradeAcceleration2") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeAcceleration2", 1);
                float getCarAcceloValue = PlayerPrefs.GetFloat("2maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("2maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration2") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeAcceleration2", 2);
                float getCarAcceloValue = PlayerPrefs.GetFloat("2maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("2maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration2") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeAcceleration2", 3);
                float getCarAcceloValue = PlayerPrefs.GetFloat("2maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("2maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 3)
        {

            // Car 3 pays 3500, 4000, 4500. Example: with level 1 and 4200 money, the level-0 test
            // fails, the level-1 test below passes, 4000 is paid, 200 remains and the level
            // becomes 2.
            if (PlayerPrefs.GetInt("upgradeAcceleration3") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeAcceleration3", 1);
                float getCarAcceloValue = PlayerPrefs.GetFloat("3maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("3maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration3") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeAcceleration3", 2);
                float getCarAcceloValue = PlayerPrefs.GetFloat("3maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("3maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration3") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeAcceleration3", 3);
                float getCarAcceloValue = PlayerPrefs.GetFloat("3maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("3maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 4)
        {

            // Car 4 pays 4000, 4500, 5000, which comes to 13500 for all three levels.
            if (PlayerPrefs.GetInt("upgradeAcceleration4") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeAcceleration4", 1);
                float getCarAcceloValue = PlayerPrefs.GetFloat("4maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("4maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration4") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeAcceleration4", 2);
                float getCarAcceloValue = PlayerPrefs.GetFloat("4maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("4maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration4") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeAcceleration4", 3);
                float getCarAcceloValue = PlayerPrefs.GetFloat("4maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("4maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 5)
        {

            // Car 5 pays 4500, 5000, 5500. The torque gain per level is still 400, so higher-index
            // cars pay more for the same increase.
            if (PlayerPrefs.GetInt("upgradeAcceleration5") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeAcceleration5", 1);
                float getCarAcceloValue = PlayerPrefs.GetFloat("5maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("5maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration5") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeAcceleration5", 2);
                float getCarAcceloValue = PlayerPrefs.GetFloat("5maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("5maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration5") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 5500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5500);
                PlayerPrefs.SetInt("upgradeAcceleration5", 3);
                float getCarAcceloValue = PlayerPrefs.GetFloat("5maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("5maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 6)
        {

            // Car 6 pays 5000, 5500, 6000, the same table that car 7 uses below.
            if (PlayerPrefs.GetInt("upgradeAcceleration6") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeAcceleration6", 1);
                float getCarAcceloValue = PlayerPrefs.GetFloat("6maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("6maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration6") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 5500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5500);
                PlayerPrefs.SetInt("upgradeAcceleration6", 2);
                float getCarAcceloValue = PlayerPrefs.GetFloat("6maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("6maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration6") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 6000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 6000);
                PlayerPrefs.SetInt("upgradeAcceleration6", 3);
                float getCarAcceloValue = PlayerPrefs.GetFloat("6maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("6maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 7)
        {

            // Car 7 repeats car 6's prices, but it keeps its own level and torque keys, so buying
            // here leaves car 6 unchanged.
            if (PlayerPrefs.GetInt("upgradeAcceleration7") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeAcceleration7", 1);
                float getCarAcceloValue = PlayerPrefs.GetFloat("7maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("7maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration7") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 5500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5500);
                PlayerPrefs.SetInt("upgradeAcceleration7", 2);
                float getCarAcceloValue = PlayerPrefs.GetFloat("7maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("7maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeAcceleration7") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 6000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 6000);
                PlayerPrefs.SetInt("upgradeAcceleration7", 3);
                float getCarAcceloValue = PlayerPrefs.GetFloat("7maxEngineTorque");
                getCarAcceloValue += 400;
                PlayerPrefs.SetFloat("7maxEngineTorque", getCarAcceloValue);
                UpdateMoneyText();
            }
        }
        // Runs after every call, even when nothing was bought or currentCar matched no branch.
        // ChangeCar must be on this same GameObject: GetComponent returns null otherwise, and the
        // call would throw before the labels below are redrawn.
        GetComponent<ChangeCar>().Update_Car_Attirbute_In_InfoPanel();
        // Redraws from the stored level keys, so after car 0's first acceleration purchase the
        // label moves from 1500$ to 2000$ and the bar to 0.333.
        ChangeUpgaredePriceText(currentCar);
    }




    /// <summary>
    /// Same purchase scheme as acceleration, but for top speed: each of three levels adds 10 to the
    /// car-prefixed maxSpeed key. For each car, speed has the lowest first price of the three-level
    /// upgrades (tied on car 0). It is 1500 for cars 0 and 1 and rises by 500 per car to 4500 for
    /// car 7.
    /// </summary>
    public void CarUpgradeSpeed()
    {
        // Same index dispatch as CarUpgradeAcceleration: at most one branch and at most one level
        // per call.
        if (currentCar == 0)
        {

            // Level 0 for car 0 costs 1500. Because the test is >=, a balance of exactly 1500
            // passes and leaves 0.
            if (PlayerPrefs.GetInt("upgradeSpeed0") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 1500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 1500);
                PlayerPrefs.SetInt("upgradeSpeed0", 1);
                // Read-modify-write of 0maxSpeed; a key never written reads as 0 here.
                float getSpeed = PlayerPrefs.GetFloat("0maxSpeed");
                // The step is a flat 10 at every level and for every car, so a fully upgraded car
                // stores 30 more than its base.
                getSpeed += 10;
                PlayerPrefs.SetFloat("0maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed0") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 2000)
            {
                // Second speed level for car 0 costs 2000; the level moves from 1 to 2.
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2000);
                PlayerPrefs.SetInt("upgradeSpeed0", 2);
                float getSpeed = PlayerPrefs.GetFloat("0maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("0maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed0") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                // Third and last speed level for car 0. After this upgradeSpeed0 is 3, no
                // condition in this block matches again, and no further money is taken.
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeSpeed0", 3);
                float getSpeed = PlayerPrefs.GetFloat("0maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("0maxSpeed", getSpeed);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 1)
        {

            // Car 1's speed prices equal car 0's, 1500, 2000 and 2500, even though its
            // acceleration costs more.
            if (PlayerPrefs.GetInt("upgradeSpeed1") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 1500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 1500);
                PlayerPrefs.SetInt("upgradeSpeed1", 1);
                float getSpeed = PlayerPrefs.GetFloat("1maxSpeed");
                getSpeed += 10;
                // Writes 1maxSpeed only, leaving every other car's top speed as stored.
                PlayerPrefs.SetFloat("1maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed1") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 2000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2000);
                PlayerPrefs.SetInt("upgradeSpeed1", 2);
                float getSpeed = PlayerPrefs.GetFloat("1maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("1maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed1") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeSpeed1", 3);
                float getSpeed = PlayerPrefs.GetFloat("1maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("1maxSpeed", getSpeed);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 2)
        {

            // Car 2 pays 2000, 2500, 3000. Example: at level 2 with 2900 money the 3000 test
            // fails, so the level stays 2 and the money stays 2900.
            if (PlayerPrefs.GetInt("upgradeSpeed2") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 2000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2000);
                PlayerPrefs.SetInt("upgradeSpeed2", 1);
                float getSpeed = PlayerPrefs.GetFloat("2maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("2maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed2") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeSpeed2", 2);
                float getSpeed = PlayerPrefs.GetFloat("2maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("2maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed2") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeSpeed2", 3);
                float getSpeed = PlayerPrefs.GetFloat("2maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("2maxSpeed", getSpeed);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 3)
        {

            // Car 3 pays 2500, 3000, 3500, which totals 9000.
            if (PlayerPrefs.GetInt("upgradeSpeed3") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeSpeed3", 1);
                float getSpeed = PlayerPrefs.GetFloat("3maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("3maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed3") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeSpeed3", 2);
                float getSpeed = PlayerPrefs.GetFloat("3maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("3maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed3") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeSpeed3", 3);
                float getSpeed = PlayerPrefs.GetFloat("3maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("3maxSpeed", getSpeed);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 4)
        {

            // Car 4 pays 3000, 3500, 4000.
            if (PlayerPrefs.GetInt("upgradeSpeed4") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeSpeed4", 1);
                float getSpeed = PlayerPrefs.GetFloat("4maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("4maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed4") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeSpeed4", 2);
                float getSpeed = PlayerPrefs.GetFloat("4maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("4maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed4") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeSpeed4", 3);
                float getSpeed = PlayerPrefs.GetFloat("4maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("4maxSpeed", getSpeed);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 5)
        {

            // Car 5 pays 3500, 4000, 4500; the first price is 500 above car 4's, as it is for each
            // car after car 1.
            if (PlayerPrefs.GetInt("upgradeSpeed5") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeSpeed5", 1);
                float getSpeed = PlayerPrefs.GetFloat("5maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("5maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed5") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeSpeed5", 2);
                float getSpeed = PlayerPrefs.GetFloat("5maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("5maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed5") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeSpeed5", 3);
                float getSpeed = PlayerPrefs.GetFloat("5maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("5maxSpeed", getSpeed);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 6)
        {

            // Car 6 pays 4000, 4500, 5000, which is 13500 for all three levels.
            if (PlayerPrefs.GetInt("upgradeSpeed6") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeSpeed6", 1);
                float getSpeed = PlayerPrefs.GetFloat("6maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("6maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed6") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeSpeed6", 2);
                float getSpeed = PlayerPrefs.GetFloat("6maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("6maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed6") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeSpeed6", 3);
                float getSpeed = PlayerPrefs.GetFloat("6maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("6maxSpeed", getSpeed);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 7)
        {

            // Car 7 pays 4500, 5000, 5500, the highest speed prices in the table.
            if (PlayerPrefs.GetInt("upgradeSpeed7") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeSpeed7", 1);
                float getSpeed = PlayerPrefs.GetFloat("7maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("7maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed7") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeSpeed7", 2);
                float getSpeed = PlayerPrefs.GetFloat("7maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("7maxSpeed", getSpeed);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeSpeed7") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 5500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5500);
                PlayerPrefs.SetInt("upgradeSpeed7", 3);
                float getSpeed = PlayerPrefs.GetFloat("7maxSpeed");
                getSpeed += 10;
                PlayerPrefs.SetFloat("7maxSpeed", getSpeed);
                UpdateMoneyText();
            }
        }

        // The refresh runs whether or not a level was bought, as in the acceleration method, so a
        // failed purchase still redraws the info panel and labels from unchanged keys.
        GetComponent<ChangeCar>().Update_Car_Attirbute_In_InfoPanel();
        // Passes the field, so the label method draws the car that was just upgraded.
        ChangeUpgaredePriceText(currentCar);
    }




    /// <summary>
    /// Buys brake levels with the same three-level, one-per-call scheme, adding a flat 1000 to the
    /// car-prefixed maxBreakTorque key. First prices are 1500 for car 0, then 2000 to 5000 in steps
    /// of 500 from car 1 to car 7, and each later level costs 500 more.
    /// </summary>
    public void CarUpgradeBrake()
    {
        // Dispatch on currentCar, as in the other purchase methods.
        if (currentCar == 0)
        {

            // The level test and the balance test must both pass; if either fails, this car's
            // brake level and the money stay as they were.
            if (PlayerPrefs.GetInt("upgradeBrake0") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 1500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 1500);
                PlayerPrefs.SetInt("upgradeBrake0", 1);
                // Reads 0maxBreakTorque. A key that was never written reads as 0, so the first
                // level would store 1000.
                float getBrakes = PlayerPrefs.GetFloat("0maxBreakTorque");
                // Brake steps are 1000 per level for all cars, so three levels add 3000.
                getBrakes += 1000;
                PlayerPrefs.SetFloat("0maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake0") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 2000)
            {
                // Second brake level for car 0; paying from exactly 2000 leaves 0.
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2000);
                PlayerPrefs.SetInt("upgradeBrake0", 2);
                float getBrakes = PlayerPrefs.GetFloat("0maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("0maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake0") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                // Final car 0 brake level. The total spent on car 0's brakes is 1500 + 2000 + 2500
                // = 6000.
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeBrake0", 3);
                float getBrakes = PlayerPrefs.GetFloat("0maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("0maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 1)
        {

            // Car 1 pays 2000, 2500, 3000.
            if (PlayerPrefs.GetInt("upgradeBrake1") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 2000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2000);
                PlayerPrefs.SetInt("upgradeBrake1", 1);
                float getBrakes = PlayerPrefs.GetFloat("1maxBreakTorque");
                getBrakes += 1000;
                // Writes 1maxBreakTorque, the car 1 key, under the same prefix-by-index rule as
                // the other stats.
                PlayerPrefs.SetFloat("1maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake1") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeBrake1", 2);
                float getBrakes = PlayerPrefs.GetFloat("1maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("1maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake1") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeBrake1", 3);
                float getBrakes = PlayerPrefs.GetFloat("1maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("1maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 2)
        {

            // Car 2 pays 2500, 3000, 3500. Example: at level 0 with 10000 money it pays 2500 and
            // stops at level 1; a second click is needed to pay the 3000.
            if (PlayerPrefs.GetInt("upgradeBrake2") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 2500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2500);
                PlayerPrefs.SetInt("upgradeBrake2", 1);
                float getBrakes = PlayerPrefs.GetFloat("2maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("2maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake2") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeBrake2", 2);
                float getBrakes = PlayerPrefs.GetFloat("2maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("2maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake2") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeBrake2", 3);
                float getBrakes = PlayerPrefs.GetFloat("2maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("2maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 3)
        {

            // Car 3 pays 3000, 3500, 4000.
            if (PlayerPrefs.GetInt("upgradeBrake3") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeBrake3", 1);
                float getBrakes = PlayerPrefs.GetFloat("3maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("3maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake3") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeBrake3", 2);
                float getBrakes = PlayerPrefs.GetFloat("3maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("3maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake3") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeBrake3", 3);
                float getBrakes = PlayerPrefs.GetFloat("3maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("3maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 4)
        {

            // Car 4 pays 3500, 4000, 4500.
            if (PlayerPrefs.GetInt("upgradeBrake4") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 3500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3500);
                PlayerPrefs.SetInt("upgradeBrake4", 1);
                float getBrakes = PlayerPrefs.GetFloat("4maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("4maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake4") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeBrake4", 2);
                float getBrakes = PlayerPrefs.GetFloat("4maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("4maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake4") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeBrake4", 3);
                float getBrakes = PlayerPrefs.GetFloat("4maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("4maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 5)
        {

            // Car 5 pays 4000, 4500, 5000.
            if (PlayerPrefs.GetInt("upgradeBrake5") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeBrake5", 1);
                float getBrakes = PlayerPrefs.GetFloat("5maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("5maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake5") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeBrake5", 2);
                float getBrakes = PlayerPrefs.GetFloat("5maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("5maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake5") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeBrake5", 3);
                float getBrakes = PlayerPrefs.GetFloat("5maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("5maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 6)
        {

            // Car 6 pays 4500, 5000, 5500.
            if (PlayerPrefs.GetInt("upgradeBrake6") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 4500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4500);
                PlayerPrefs.SetInt("upgradeBrake6", 1);
                float getBrakes = PlayerPrefs.GetFloat("6maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("6maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake6") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeBrake6", 2);
                float getBrakes = PlayerPrefs.GetFloat("6maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("6maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake6") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 5500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5500);
                PlayerPrefs.SetInt("upgradeBrake6", 3);
                float getBrakes = PlayerPrefs.GetFloat("6maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("6maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 7)
        {

            // Car 7 pays 5000, 5500, 6000, the same table as its acceleration upgrade.
            if (PlayerPrefs.GetInt("upgradeBrake7") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeBrake7", 1);
                float getBrakes = PlayerPrefs.GetFloat("7maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("7maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake7") == 1 && PlayerPrefs.GetInt("PlayerMoney") >= 5500)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5500);
                PlayerPrefs.SetInt("upgradeBrake7", 2);
                float getBrakes = PlayerPrefs.GetFloat("7maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("7maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }

            else if (PlayerPrefs.GetInt("upgradeBrake7") == 2 && PlayerPrefs.GetInt("PlayerMoney") >= 6000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 6000);
                PlayerPrefs.SetInt("upgradeBrake7", 3);
                float getBrakes = PlayerPrefs.GetFloat("7maxBreakTorque");
                getBrakes += 1000;
                PlayerPrefs.SetFloat("7maxBreakTorque", getBrakes);
                UpdateMoneyText();
            }
        }

        // Same post-purchase refresh as the other upgrade methods; it also needs ChangeCar on this
        // GameObject.
        GetComponent<ChangeCar>().Update_Car_Attirbute_In_InfoPanel();
        // Redraws the brake label to the next price, for example from 2000$ to 2500$ after car 1's
        // first brake purchase.
        ChangeUpgaredePriceText(currentCar);
    }



    /// <summary>
    /// Buys the single nitro upgrade. Unlike the other three upgrades, the upgradeNOS key is a 0/1
    /// flag and each car has only a level-0 branch, so a car can buy it once. The purchase adds 1
    /// to the integer key made of the car index followed by Nos. Prices grow by 1000 per car, from
    /// 2000 for car 0 to 9000 for car 7.
    /// </summary>
    public void CarUpgradeNOS()
    {
        // Index dispatch, one block per car from 0 to 7.
        if (currentCar == 0)
        {
            // Only flag value 0 is tested, so once the flag is 1 the call charges nothing and
            // changes nothing.
            if (PlayerPrefs.GetInt("upgradeNOS0") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 2000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 2000);
                PlayerPrefs.SetInt("upgradeNOS0", 1);
                // Nos is stored as an int, unlike the float stats. The read, increment and write
                // turn a never-written key into 1, or add 1 to whatever count is stored.
                int getNos = PlayerPrefs.GetInt("0Nos");
                getNos++;
                PlayerPrefs.SetInt("0Nos",getNos);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 1)
        {
            // Car 1's nitro costs 3000.
            if (PlayerPrefs.GetInt("upgradeNOS1") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 3000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 3000);
                PlayerPrefs.SetInt("upgradeNOS1", 1);
                int getNos = PlayerPrefs.GetInt("1Nos");
                getNos++;
                // Writes 1Nos only; other cars' counts are untouched.
                PlayerPrefs.SetInt("1Nos", getNos);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 2)
        {
            // Car 2's nitro costs 4000.
            if (PlayerPrefs.GetInt("upgradeNOS2") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 4000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 4000);
                PlayerPrefs.SetInt("upgradeNOS2", 1);
                int getNos = PlayerPrefs.GetInt("2Nos");
                getNos++;
                PlayerPrefs.SetInt("2Nos", getNos);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 3)
        {
            // Car 3's nitro costs 5000; each car from 1 to 7 pays 1000 more than the one before.
            if (PlayerPrefs.GetInt("upgradeNOS3") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 5000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 5000);
                PlayerPrefs.SetInt("upgradeNOS3", 1);
                int getNos = PlayerPrefs.GetInt("3Nos");
                getNos++;
                PlayerPrefs.SetInt("3Nos", getNos);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 4)
        {
            // Car 4's nitro costs 6000, as much as the dearest three-level step in the shop.
            if (PlayerPrefs.GetInt("upgradeNOS4") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 6000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 6000);
                PlayerPrefs.SetInt("upgradeNOS4", 1);
                int getNos = PlayerPrefs.GetInt("4Nos");
                getNos++;
                PlayerPrefs.SetInt("4Nos", getNos);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 5)
        {
            // Car 5's nitro costs 7000.
            if (PlayerPrefs.GetInt("upgradeNOS5") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 7000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 7000);
                PlayerPrefs.SetInt("upgradeNOS5", 1);
                int getNos = PlayerPrefs.GetInt("5Nos");
                getNos++;
                PlayerPrefs.SetInt("5Nos", getNos);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 6)
        {
            // Car 6's nitro costs 8000.
            if (PlayerPrefs.GetInt("upgradeNOS6") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 8000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 8000);
                PlayerPrefs.SetInt("upgradeNOS6", 1);
                int getNos = PlayerPrefs.GetInt("6Nos");
                getNos++;
                PlayerPrefs.SetInt("6Nos", getNos);
                UpdateMoneyText();
            }
        }

        else if (currentCar == 7)
        {
            // Car 7's nitro costs 9000, the most expensive single purchase in the shop.
            if (PlayerPrefs.GetInt("upgradeNOS7") == 0 && PlayerPrefs.GetInt("PlayerMoney") >= 9000)
            {
                PlayerPrefs.SetInt("PlayerMoney", PlayerPrefs.GetInt("PlayerMoney") - 9000);
                PlayerPrefs.SetInt("upgradeNOS7", 1);
                int getNos = PlayerPrefs.GetInt("7Nos");
                getNos++;
                PlayerPrefs.SetInt("7Nos", getNos);
                UpdateMoneyText();
            }
        }

        // The refresh runs even when the flag was already 1, so a repeated click just redraws the
        // FULL label.
        GetComponent<ChangeCar>().Update_Car_Attirbute_In_InfoPanel();
        // After a purchase the nitro label turns to FULL and its bar to 0.999.
        ChangeUpgaredePriceText(currentCar);

    }




    /// <summary>
    /// Redraws the four price labels and four fill bars for the given car from its stored level
    /// keys. Each category gets two passes: the first sets fillAmount from the level, and the
    /// second writes the next price or FULL and, for levels above 0, calls SetFill, which sets the
    /// value the bar ends with. Net result for a three-level upgrade: level 0 shows the first price
    /// with 0 fill, levels 1 and 2 show the next price with 0.333 or 0.666, and level 3 shows FULL
    /// with 0.999. The parameter shadows the currentCar field, so any car can be drawn.
    /// </summary>
    public void ChangeUpgaredePriceText(int currentCar)
    {
        // One block per car; an index outside 0 to 7 matches none, and the UI is left as it was.
        if (currentCar == 0)
        {
            // First pass for acceleration. Level 0 clears the bar; for levels 1 to 3 the SetFill
            // call in the second pass below decides the final fill.
            if (PlayerPrefs.GetInt("upgradeAcceleration0") == 0)
            {
                acceloImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration0") == 1)
            {
                acceloImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration0") == 2)
            {
                acceloImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration0") == 3)
            {
                acceloImage.fillAmount = 3f;
            }


            // Same first pass for the speed bar. The 0 written for level 0 is what stays, because
            // the second pass does not call SetFill for level 0.
            if (PlayerPrefs.GetInt("upgradeSpeed0") == 0)
            {
                maxSpeedImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed0") == 1)
            {
                maxSpeedImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed0") == 2)
            {
                maxSpeedImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed0") == 3)
            {
                maxSpeedImage.fillAmount = 3f;
            }


            // Brake bar, first pass, following the same rule as the other two.
            if (PlayerPrefs.GetInt("upgradeBrake0") == 0)
            {
                brakeImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake0") == 1)
            {
                brakeImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake0") == 2)
            {
                brakeImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake0") == 3)
            {
                brakeImage.fillAmount = 3f;
            }

            // The nitro bar has just two states, matching the 0/1 flag written by CarUpgradeNOS.
            if (PlayerPrefs.GetInt("upgradeNOS0") == 0)
            {
                nosImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeNOS0") == 1)
            {
                nosImage.fillAmount = 1f;
            }

            // Second pass. Each label shows the price the purchase method will charge next, so
            // these strings must change together with the numbers in CarUpgradeAcceleration; for
            // car 0 at level 0 that is 1500$.
            if (PlayerPrefs.GetInt("upgradeAcceleration0") == 0)
            {
                acceloUpgradeButton.text = "1500$";
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration0") == 1)
            {
                acceloUpgradeButton.text = "2000$";
                // Level 1 of 3 fills about one third of the bar.
                SetFill(acceloImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration0") == 2)
            {
                acceloUpgradeButton.text = "2500$";
                SetFill(acceloImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration0") == 3)
            {
                // Level 3 fills 0.999, so the bar reads as full. The label says FULL because
                // CarUpgradeAcceleration has no branch for level 3 and would charge nothing.
                acceloUpgradeButton.text = "FULL";
                SetFill(acceloImage, 0.999f);
            }

            // Car 0 speed labels are 1500$, 2000$ and 2500$, matching CarUpgradeSpeed.
            if (PlayerPrefs.GetInt("upgradeSpeed0") == 0)
            {
                maxSpeedUpgradeButton.text = "1500$";
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed0") == 1)
            {
                maxSpeedUpgradeButton.text = "2000$";
                SetFill(maxSpeedImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed0") == 2)
            {
                maxSpeedUpgradeButton.text = "2500$";
                SetFill(maxSpeedImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed0") == 3)
            {
                maxSpeedUpgradeButton.text = "FULL";
                SetFill(maxSpeedImage, 0.999f);
            }

            // Car 0 brake labels are 1500$, 2000$ and 2500$, matching CarUpgradeBrake.
            if (PlayerPrefs.GetInt("upgradeBrake0") == 0)
            {
                brakeUpgradeButton.text = "1500$";
            }
            else if (PlayerPrefs.GetInt("upgradeBrake0") == 1)
            {
                brakeUpgradeButton.text = "2000$";
                SetFill(brakeImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake0") == 2)
            {
                brakeUpgradeButton.text = "2500$";
                SetFill(brakeImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake0") == 3)
            {
                brakeUpgradeButton.text = "FULL";
                SetFill(brakeImage, 0.999f);
            }

            // Car 0 nitro shows 2000$ until bought, then FULL with a 0.999 bar.
            if (PlayerPrefs.GetInt("upgradeNOS0") == 0)
            {
                nosUpgradeButton.text = "2000$";
            }
            else if (PlayerPrefs.GetInt("upgradeNOS0") == 1)
            {
                nosUpgradeButton.text = "FULL";
                SetFill(nosImage, 0.999f);
            }
        }

        else if (currentCar == 1)
        {
            // Car 1 labels: acceleration 2500, 3000, 3500; speed 1500, 2000, 2500; brake 2000,
            // 2500, 3000; nitro 3000.
            if (PlayerPrefs.GetInt("upgradeAcceleration1") == 0)
            {
                acceloImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration1") == 1)
            {
                acceloImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration1") == 2)
            {
                acceloImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration1") == 3)
            {
                acceloImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeSpeed1") == 0)
            {
                maxSpeedImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed1") == 1)
            {
                maxSpeedImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed1") == 2)
            {
                maxSpeedImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed1") == 3)
            {
                maxSpeedImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeBrake1") == 0)
            {
                brakeImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake1") == 1)
            {
                brakeImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake1") == 2)
            {
                brakeImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake1") == 3)
            {
                brakeImage.fillAmount = 3f;
            }

            if (PlayerPrefs.GetInt("upgradeNOS1") == 0)
            {
                nosImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeNOS1") == 1)
            {
                nosImage.fillAmount = 1f;
            }

            // Second pass for car 1; with upgradeAcceleration1 at 2, the label reads 3500$ and the
            // bar 0.666.
            if (PlayerPrefs.GetInt("upgradeAcceleration1") == 0)
            {
                acceloUpgradeButton.text = "2500$";
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration1") == 1)
            {
                acceloUpgradeButton.text = "3000$";
                SetFill(acceloImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration1") == 2)
            {
                acceloUpgradeButton.text = "3500$";
                SetFill(acceloImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration1") == 3)
            {
                acceloUpgradeButton.text = "FULL";
                SetFill(acceloImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeSpeed1") == 0)
            {
                maxSpeedUpgradeButton.text = "1500$";
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed1") == 1)
            {
                maxSpeedUpgradeButton.text = "2000$";
                SetFill(maxSpeedImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed1") == 2)
            {
                maxSpeedUpgradeButton.text = "2500$";
                SetFill(maxSpeedImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed1") == 3)
            {
                maxSpeedUpgradeButton.text = "FULL";
                SetFill(maxSpeedImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeBrake1") == 0)
            {
                brakeUpgradeButton.text = "2000$";
            }
            else if (PlayerPrefs.GetInt("upgradeBrake1") == 1)
            {
                brakeUpgradeButton.text = "2500$";
                SetFill(brakeImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake1") == 2)
            {
                brakeUpgradeButton.text = "3000$";
                SetFill(brakeImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake1") == 3)
            {
                brakeUpgradeButton.text = "FULL";
                SetFill(brakeImage, 0.999f);
            }

            // Car 1 nitro shows 3000$ until the flag is set, then FULL.
            if (PlayerPrefs.GetInt("upgradeNOS1") == 0)
            {
                nosUpgradeButton.text = "3000$";
            }
            else if (PlayerPrefs.GetInt("upgradeNOS1") == 1)
            {
                nosUpgradeButton.text = "FULL";
                SetFill(nosImage, 0.999f);
            }
        }

        else if (currentCar == 2)
        {
            // Car 2 labels: acceleration and brake 2500, 3000, 3500; speed 2000, 2500, 3000; nitro
            // 4000.
            if (PlayerPrefs.GetInt("upgradeAcceleration2") == 0)
            {
                acceloImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration2") == 1)
            {
                acceloImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration2") == 2)
            {
                acceloImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration2") == 3)
            {
                acceloImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeSpeed2") == 0)
            {
                maxSpeedImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed2") == 1)
            {
                maxSpeedImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed2") == 2)
            {
                maxSpeedImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed2") == 3)
            {
                maxSpeedImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeBrake2") == 0)
            {
                brakeImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake2") == 1)
            {
                brakeImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake2") == 2)
            {
                brakeImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake2") == 3)
            {
                brakeImage.fillAmount = 3f;
            }

            if (PlayerPrefs.GetInt("upgradeNOS2") == 0)
            {
                nosImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeNOS2") == 1)
            {
                nosImage.fillAmount = 1f;
            }

            // Second pass for car 2. After a player buys the first speed level, the speed label
            // here shows 2500$.
            if (PlayerPrefs.GetInt("upgradeAcceleration2") == 0)
            {
                acceloUpgradeButton.text = "2500$";
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration2") == 1)
            {
                acceloUpgradeButton.text = "3000$";
                SetFill(acceloImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration2") == 2)
            {
                acceloUpgradeButton.text = "3500$";
                SetFill(acceloImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration2") == 3)
            {
                acceloUpgradeButton.text = "FULL";
                SetFill(acceloImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeSpeed2") == 0)
            {
                maxSpeedUpgradeButton.text = "2000$";
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed2") == 1)
            {
                maxSpeedUpgradeButton.text = "2500$";
                SetFill(maxSpeedImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed2") == 2)
            {
                maxSpeedUpgradeButton.text = "3000$";
                SetFill(maxSpeedImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed2") == 3)
            {
                maxSpeedUpgradeButton.text = "FULL";
                SetFill(maxSpeedImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeBrake2") == 0)
            {
                brakeUpgradeButton.text = "2500$";
            }
            else if (PlayerPrefs.GetInt("upgradeBrake2") == 1)
            {
                brakeUpgradeButton.text = "3000$";
                SetFill(brakeImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake2") == 2)
            {
                brakeUpgradeButton.text = "3500$";
                SetFill(brakeImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake2") == 3)
            {
                brakeUpgradeButton.text = "FULL";
                SetFill(brakeImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeNOS2") == 0)
            {
                nosUpgradeButton.text = "4000$";
            }
            else if (PlayerPrefs.GetInt("upgradeNOS2") == 1)
            {
                nosUpgradeButton.text = "FULL";
                SetFill(nosImage, 0.999f);
            }
        }

        else if (currentCar == 3)
        {
            // Car 3 labels: acceleration 3500, 4000, 4500; speed 2500, 3000, 3500; brake 3000,
            // 3500, 4000; nitro 5000.
            if (PlayerPrefs.GetInt("upgradeAcceleration3") == 0)
            {
                acceloImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration3") == 1)
            {
                acceloImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration3") == 2)
            {
                acceloImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration3") == 3)
            {
                acceloImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeSpeed3") == 0)
            {
                maxSpeedImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed3") == 1)
            {
                maxSpeedImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed3") == 2)
            {
                maxSpeedImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed3") == 3)
            {
                maxSpeedImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeBrake3") == 0)
            {
                brakeImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake3") == 1)
            {
                brakeImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake3") == 2)
            {
                brakeImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake3") == 3)
            {
                brakeImage.fillAmount = 3f;
            }

            if (PlayerPrefs.GetInt("upgradeNOS3") == 0)
            {
                nosImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeNOS3") == 1)
            {
                nosImage.fillAmount = 1f;
            }

            // Example: after the 4200-money purchase traced in CarUpgradeAcceleration,
            // upgradeAcceleration3 is 2, so this pass shows 4500$ and fills 0.666.
            if (PlayerPrefs.GetInt("upgradeAcceleration3") == 0)
            {
                acceloUpgradeButton.text = "3500$";
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration3") == 1)
            {
                acceloUpgradeButton.text = "4000$";
                SetFill(acceloImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration3") == 2)
            {
                acceloUpgradeButton.text = "4500$";
                SetFill(acceloImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration3") == 3)
            {
                acceloUpgradeButton.text = "FULL";
                SetFill(acceloImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeSpeed3") == 0)
            {
                maxSpeedUpgradeButton.text = "2500$";
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed3") == 1)
            {
                maxSpeedUpgradeButton.text = "3000$";
                SetFill(maxSpeedImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed3") == 2)
            {
                maxSpeedUpgradeButton.text = "3500$";
                SetFill(maxSpeedImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed3") == 3)
            {
                maxSpeedUpgradeButton.text = "FULL";
                SetFill(maxSpeedImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeBrake3") == 0)
            {
                brakeUpgradeButton.text = "3000$";
            }
            else if (PlayerPrefs.GetInt("upgradeBrake3") == 1)
            {
                brakeUpgradeButton.text = "3500$";
                SetFill(brakeImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake3") == 2)
            {
                brakeUpgradeButton.text = "4000$";
                SetFill(brakeImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake3") == 3)
            {
                brakeUpgradeButton.text = "FULL";
                SetFill(brakeImage, 0.999f);
            }
            
            if (PlayerPrefs.GetInt("upgradeNOS3") == 0)
            {
                nosUpgradeButton.text = "5000$";
            }
            else if (PlayerPrefs.GetInt("upgradeNOS3") == 1)
            {
                nosUpgradeButton.text = "FULL";
                SetFill(nosImage, 0.999f);
            }
        }

        else if (currentCar == 4)
        {
            // Car 4 labels: acceleration 4000, 4500, 5000; speed 3000, 3500, 4000; brake 3500,
            // 4000, 4500; nitro 6000.
            if (PlayerPrefs.GetInt("upgradeAcceleration4") == 0)
            {
                acceloImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration4") == 1)
            {
                acceloImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration4") == 2)
            {
                acceloImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration4") == 3)
            {
                acceloImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeSpeed4") == 0)
            {
                maxSpeedImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed4") == 1)
            {
                maxSpeedImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed4") == 2)
            {
                maxSpeedImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed4") == 3)
            {
                maxSpeedImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeBrake4") == 0)
            {
                brakeImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake4") == 1)
            {
                brakeImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake4") == 2)
            {
                brakeImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake4") == 3)
            {
                brakeImage.fillAmount = 3f;
            }

            if (PlayerPrefs.GetInt("upgradeNOS4") == 0)
            {
                nosImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeNOS4") == 1)
            {
                nosImage.fillAmount = 1f;
            }

            if (PlayerPrefs.GetInt("upgradeAcceleration4") == 0)
            {
                acceloUpgradeButton.text = "4000$";
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration4") == 1)
            {
                acceloUpgradeButton.text = "4500$";
                SetFill(acceloImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration4") == 2)
            {
                acceloUpgradeButton.text = "5000$";
                SetFill(acceloImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration4") == 3)
            {
                acceloUpgradeButton.text = "FULL";
                SetFill(acceloImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeSpeed4") == 0)
            {
                maxSpeedUpgradeButton.text = "3000$";
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed4") == 1)
            {
                maxSpeedUpgradeButton.text = "3500$";
                SetFill(maxSpeedImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed4") == 2)
            {
                maxSpeedUpgradeButton.text = "4000$";
                SetFill(maxSpeedImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed4") == 3)
            {
                maxSpeedUpgradeButton.text = "FULL";
                SetFill(maxSpeedImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeBrake4") == 0)
            {
                brakeUpgradeButton.text = "3500$";
            }
            else if (PlayerPrefs.GetInt("upgradeBrake4") == 1)
            {
                brakeUpgradeButton.text = "4000$";
                SetFill(brakeImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake4") == 2)
            {
                brakeUpgradeButton.text = "4500$";
                SetFill(brakeImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake4") == 3)
            {
                brakeUpgradeButton.text = "FULL";
                SetFill(brakeImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeNOS4") == 0)
            {
                nosUpgradeButton.text = "6000$";
            }
            else if (PlayerPrefs.GetInt("upgradeNOS4") == 1)
            {
                nosUpgradeButton.text = "FULL";
                SetFill(nosImage, 0.999f);
            }
        }

        else if (currentCar == 5)
        {
            // Car 5 labels: acceleration 4500, 5000, 5500; speed 3500, 4000, 4500; brake 4000,
            // 4500, 5000; nitro 7000.
            if (PlayerPrefs.GetInt("upgradeAcceleration5") == 0)
            {
                acceloImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration5") == 1)
            {
                acceloImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration5") == 2)
            {
                acceloImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration5") == 3)
            {
                acceloImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeSpeed5") == 0)
            {
                maxSpeedImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed5") == 1)
            {
                maxSpeedImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed5") == 2)
            {
                maxSpeedImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed5") == 3)
            {
                maxSpeedImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeBrake5") == 0)
            {
                brakeImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake5") == 1)
            {
                brakeImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake5") == 2)
            {
                brakeImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake5") == 3)
            {
                brakeImage.fillAmount = 3f;
            }

            if (PlayerPrefs.GetInt("upgradeNOS5") == 0)
            {
                nosImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeNOS5") == 1)
            {
                nosImage.fillAmount = 1f;
            }

            // With every car 5 key at 0, as Start seeds them, this pass shows 4500$, 3500$, 4000$
            // and 7000$ with empty bars.
            if (PlayerPrefs.GetInt("upgradeAcceleration5") == 0)
            {
                acceloUpgradeButton.text = "4500$";
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration5") == 1)
            {
                acceloUpgradeButton.text = "5000$";
                SetFill(acceloImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration5") == 2)
            {
                acceloUpgradeButton.text = "5500$";
                SetFill(acceloImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration5") == 3)
            {
                acceloUpgradeButton.text = "FULL";
                SetFill(acceloImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeSpeed5") == 0)
            {
                maxSpeedUpgradeButton.text = "3500$";
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed5") == 1)
            {
                maxSpeedUpgradeButton.text = "4000$";
                SetFill(maxSpeedImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed5") == 2)
            {
                maxSpeedUpgradeButton.text = "4500$";
                SetFill(maxSpeedImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed5") == 3)
            {
                maxSpeedUpgradeButton.text = "FULL";
                SetFill(maxSpeedImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeBrake5") == 0)
            {
                brakeUpgradeButton.text = "4000$";
            }
            else if (PlayerPrefs.GetInt("upgradeBrake5") == 1)
            {
                brakeUpgradeButton.text = "4500$";
                SetFill(brakeImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake5") == 2)
            {
                brakeUpgradeButton.text = "5000$";
                SetFill(brakeImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake5") == 3)
            {
                brakeUpgradeButton.text = "FULL";
                SetFill(brakeImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeNOS5") == 0)
            {
                nosUpgradeButton.text = "7000$";
            }
            else if (PlayerPrefs.GetInt("upgradeNOS5") == 1)
            {
                nosUpgradeButton.text = "FULL";
                SetFill(nosImage, 0.999f);
            }
        }

        else if (currentCar == 6)
        {
            // Car 6 labels: acceleration 5000, 5500, 6000; speed 4000, 4500, 5000; brake 4500,
            // 5000, 5500; nitro 8000.
            if (PlayerPrefs.GetInt("upgradeAcceleration6") == 0)
            {
                acceloImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration6") == 1)
            {
                acceloImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration6") == 2)
            {
                acceloImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration6") == 3)
            {
                acceloImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeSpeed6") == 0)
            {
                maxSpeedImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed6") == 1)
            {
                maxSpeedImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed6") == 2)
            {
                maxSpeedImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed6") == 3)
            {
                maxSpeedImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeBrake6") == 0)
            {
                brakeImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake6") == 1)
            {
                brakeImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake6") == 2)
            {
                brakeImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake6") == 3)
            {
                brakeImage.fillAmount = 3f;
            }

            if (PlayerPrefs.GetInt("upgradeNOS6") == 0)
            {
                nosImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeNOS6") == 1)
            {
                nosImage.fillAmount = 1f;
            }

            // Second pass for car 6; a fully upgraded car 6 shows FULL on all four labels with
            // every bar at 0.999.
            if (PlayerPrefs.GetInt("upgradeAcceleration6") == 0)
            {
                acceloUpgradeButton.text = "5000$";
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration6") == 1)
            {
                acceloUpgradeButton.text = "5500$";
                SetFill(acceloImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration6") == 2)
            {
                acceloUpgradeButton.text = "6000$";
                SetFill(acceloImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration6") == 3)
            {
                acceloUpgradeButton.text = "FULL";
                SetFill(acceloImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeSpeed6") == 0)
            {
                maxSpeedUpgradeButton.text = "4000$";
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed6") == 1)
            {
                maxSpeedUpgradeButton.text = "4500$";
                SetFill(maxSpeedImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed6") == 2)
            {
                maxSpeedUpgradeButton.text = "5000$";
                SetFill(maxSpeedImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed6") == 3)
            {
                maxSpeedUpgradeButton.text = "FULL";
                SetFill(maxSpeedImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeBrake6") == 0)
            {
                brakeUpgradeButton.text = "4500$";
            }
            else if (PlayerPrefs.GetInt("upgradeBrake6") == 1)
            {
                brakeUpgradeButton.text = "5000$";
                SetFill(brakeImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake6") == 2)
            {
                brakeUpgradeButton.text = "5500$";
                SetFill(brakeImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake6") == 3)
            {
                brakeUpgradeButton.text = "FULL";
                SetFill(brakeImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeNOS6") == 0)
            {
                nosUpgradeButton.text = "8000$";
            }
            else if (PlayerPrefs.GetInt("upgradeNOS6") == 1)
            {
                nosUpgradeButton.text = "FULL";
                SetFill(nosImage, 0.999f);
            }
        }

        else if (currentCar == 7)
        {
            // Car 7 labels: acceleration and brake 5000, 5500, 6000; speed 4500, 5000, 5500; nitro
            // 9000.
            if (PlayerPrefs.GetInt("upgradeAcceleration7") == 0)
            {
                acceloImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration7") == 1)
            {
                acceloImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration7") == 2)
            {
                acceloImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration7") == 3)
            {
                acceloImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeSpeed7") == 0)
            {
                maxSpeedImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed7") == 1)
            {
                maxSpeedImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed7") == 2)
            {
                maxSpeedImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed7") == 3)
            {
                maxSpeedImage.fillAmount = 3f;
            }


            if (PlayerPrefs.GetInt("upgradeBrake7") == 0)
            {
                brakeImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake7") == 1)
            {
                brakeImage.fillAmount = 1f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake7") == 2)
            {
                brakeImage.fillAmount = 2f;
            }
            else if (PlayerPrefs.GetInt("upgradeBrake7") == 3)
            {
                brakeImage.fillAmount = 3f;
            }

            if (PlayerPrefs.GetInt("upgradeNOS7") == 0)
            {
                nosImage.fillAmount = 0f;
            }
            else if (PlayerPrefs.GetInt("upgradeNOS7") == 1)
            {
                nosImage.fillAmount = 1f;
            }

            // Second pass for car 7; these are the highest prices the shop displays, up to 9000$
            // for nitro.
            if (PlayerPrefs.GetInt("upgradeAcceleration7") == 0)
            {
                acceloUpgradeButton.text = "5000$";
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration7") == 1)
            {
                acceloUpgradeButton.text = "5500$";
                SetFill(acceloImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration7") == 2)
            {
                acceloUpgradeButton.text = "6000$";
                SetFill(acceloImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeAcceleration7") == 3)
            {
                acceloUpgradeButton.text = "FULL";
                SetFill(acceloImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeSpeed7") == 0)
            {
                maxSpeedUpgradeButton.text = "4500$";
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed7") == 1)
            {
                maxSpeedUpgradeButton.text = "5000$";
                SetFill(maxSpeedImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed7") == 2)
            {
                maxSpeedUpgradeButton.text = "5500$";
                SetFill(maxSpeedImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeSpeed7") == 3)
            {
                maxSpeedUpgradeButton.text = "FULL";
                SetFill(maxSpeedImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeBrake7") == 0)
            {
                brakeUpgradeButton.text = "5000$";
            }
            else if (PlayerPrefs.GetInt("upgradeBrake7") == 1)
            {
                brakeUpgradeButton.text = "5500$";
                SetFill(brakeImage, 0.333f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake7") == 2)
            {
                brakeUpgradeButton.text = "6000$";
                SetFill(brakeImage, 0.666f);
            }
            else if (PlayerPrefs.GetInt("upgradeBrake7") == 3)
            {
                brakeUpgradeButton.text = "FULL";
                SetFill(brakeImage, 0.999f);
            }

            if (PlayerPrefs.GetInt("upgradeNOS7") == 0)
            {
                nosUpgradeButton.text = "9000$";
            }
            else if (PlayerPrefs.GetInt("upgradeNOS7") == 1)
            {
                nosUpgradeButton.text = "FULL";
                SetFill(nosImage, 0.999f);
            }
        }
    }

    /// <summary>
    /// Writes a fill fraction to a UI Image. The second pass of ChangeUpgaredePriceText uses it for
    /// levels 1 to 3 and for a bought nitro, always with 0.333, 0.666 or 0.999, which lie within
    /// the 0 to 1 range that fillAmount keeps.
    /// </summary>
    public void SetFill(Image image, float percent)
    {
        image.fillAmount = percent;
    }
}
