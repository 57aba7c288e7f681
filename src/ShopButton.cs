/*
 * Opens and closes the IAPPanel object from two UI button callbacks.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopButton : MonoBehaviour
{
	public GameObject IAPPanel;
	// Use this for initialization
	void Start ()
	{
		
	}

	public void OpenPanel ()
	{
		IAPPanel.SetActive (true);
	}
	public void ClosePanel ()
	{
		IAPPanel.SetActive (false);
	}
}
