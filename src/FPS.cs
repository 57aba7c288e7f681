/*
 * Shows a smoothed frame time and frame rate in a UI Text every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPS : MonoBehaviour {
    public Text FPSDisplayText;
    float deltaTime = 0.0f;
    float msec, fps;
    string text;
    int w, h;

    void Start () {
        // Screen may not be read while the component is constructed.
        w = Screen.width;
        h = Screen.height;
    }

    void Update () {
        // This is a moving average that shifts 10% toward the latest frame time. One 50 ms spike
        // on a steady 16.7 ms moves it only to about 20 ms.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
        msec = deltaTime * 1000.0f;
        // Because the average starts at 0, early readings overstate the rate. After a first 16.7
        // ms frame it holds 1.67 ms, shown as about 600 fps.
        fps = 1.0f / deltaTime;
        text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
         FPSDisplayText.text = text;
    }
}
