/*
 * Lets a color picker read and set the background color of the Camera on this GameObject.
 */
using UnityEngine;

public class CameraBgColor : MonoBehaviour
{

    void OnSetColor( Color color ) 
    {
        //	Apply your new color here
        GetComponent<Camera>().backgroundColor = color;
        
    }
    
    void OnGetColor( ColorPicker picker )
    {
        picker.NotifyColor( GetComponent<Camera>().backgroundColor );
    }
    
}
