using UnityEngine;

/// <summary>
/// The 3D start button. singleSagsol sets Level, the picked level from 0.
/// </summary>
public class Basla : MonoBehaviour {

    public int Level;

    void OnMouseDown()
    {
        // Level 0 is always open; level n is open once "Level"+(n+1) is saved as 1.
        if (Level == 0 || PlayerPrefs.GetInt("Level" + (Level + 1).ToString()) == 1)
        {
            Application.LoadLevel(Level + 1);
        }
    }
}
