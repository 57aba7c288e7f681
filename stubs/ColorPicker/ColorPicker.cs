// Stand-in for the ColorPicker asset: at Start it asks its receiver for the current colour
// (OnGetColor, answered through NotifyColor); a picked colour goes to the receiver as OnSetColor.
using UnityEngine;

public class ColorPicker : MonoBehaviour
{
    public GameObject receiver;
    public Color color;

    void Start()
    {
        receiver.SendMessage("OnGetColor", this);
    }

    public void NotifyColor(Color current)
    {
        color = current;
    }

    public void Pick(Color picked)
    {
        color = picked;
        receiver.SendMessage("OnSetColor", picked);
    }
}
