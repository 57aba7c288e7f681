/*
 * Keeps this object active only when the saved "QualityLevel" is neither 0 nor 1; an unset key
 * reads as 0 and deactivates it.
 */
using UnityEngine;

public class windzonee : MonoBehaviour
{
    void Start()
    {
        if (PlayerPrefs.GetInt("QualityLevel") == 0)
        {
            transform.gameObject.SetActive(false);
        }
        else    if (PlayerPrefs.GetInt("QualityLevel") == 1)
        {
            transform.gameObject.SetActive(false);
        }
        else 
        {
            transform.gameObject.SetActive(true);
        }

      
    }
}
