/*
 * Holds UI Text references for a leaderboard screen: one name label plus five entries for each of
 * levels 1 to 8 and a bonus level, 46 in all. This class contains no logic, so whatever the labels
 * show is set elsewhere. Nothing in it writes to these fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuLeaderBoards : MonoBehaviour {

    public Text NicckName;
    /// <summary>
    /// Each level group has five slots numbered 1 to 5, and the bonus group follows the same
    /// pattern.
    /// </summary>
    [Header("Level 1")]
    public Text single1_1;
    public Text single1_2;
    public Text single1_3;
    public Text single1_4;
    public Text single1_5;

    [Header("Level 2")]
    public Text single2_1;
    public Text single2_2;
    public Text single2_3;
    public Text single2_4;
    public Text single2_5;

    [Header("Level 3")]
    public Text single3_1;
    public Text single3_2;
    public Text single3_3;
    public Text single3_4;
    public Text single3_5;

    [Header("Level 4")]
    public Text single4_1;
    public Text single4_2;
    public Text single4_3;
    public Text single4_4;
    public Text single4_5;

    [Header("Level 5")]
    public Text single5_1;
    public Text single5_2;
    public Text single5_3;
    public Text single5_4;
    public Text single5_5;

    [Header("Level 6")]
    public Text single6_1;
    public Text single6_2;
    public Text single6_3;
    public Text single6_4;
    public Text single6_5;

    [Header("Level 7")]
    public Text single7_1;
    public Text single7_2;
    public Text single7_3;
    public Text single7_4;
    public Text single7_5;

    [Header ("Level 8")]
    public Text single8_1;
    public Text single8_2;
    public Text single8_3;
    public Text single8_4;
    public Text single8_5;

    [Header("Level Bonus")]
    public Text singleBonus_1;
    public Text singleBonus_2;
    public Text singleBonus_3;
    public Text singleBonus_4;
    public Text singleBonus_5;

}
