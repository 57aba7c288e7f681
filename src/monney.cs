/*
 * Copies the saved "money" value into this object's UI Text every frame.
 */
using UnityEngine;

public class monney : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("money").ToString();
    }
}
