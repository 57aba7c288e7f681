using UnityEngine;

/// <summary>
/// Buying has no effect; BuyItem ignores the price it is given.
/// </summary>
public class PlayerItems : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{

	}
	public void BuyItem (int price)
	{
		
	}
}
