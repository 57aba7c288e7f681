/*
 * An empty MonoBehaviour that adds no behaviour to its object.
 */
using UnityEngine;
using UnityEngine.Advertisements;






public class AdsLauncher : MonoBehaviour {

    public AdsLauncher()
    {
    }

}
