/*
 * On click, selects an owned item or buys an unowned one from saved money, using the "adam" or
 * "bisikletRenk" PlayerPrefs key family as BisikletRengi chooses; deger is the key suffix and Para
 * the price.
 */
using UnityEngine;

public class AdamAl : MonoBehaviour
{
	public int deger;

	public int Para;

	public bool BisikletRengi;

	public Transform Dollar;

	private void Start()
	{
	}

	public void OnMouseDown()
	{
		if (!BisikletRengi)
		{
			if (PlayerPrefs.GetInt("adam" + deger) == 1)
			{
				PlayerPrefs.SetInt("acilanAdam", deger);
			}
			// Money must exceed Para, so 100 money with Para 100 buys nothing; a bought item is
			// also selected at once.
			if (PlayerPrefs.GetInt("money") > Para && PlayerPrefs.GetInt("adam" + deger) != 1)
			{
				PlayerPrefs.SetInt("adam" + deger, 1);
				PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - Para);
				PlayerPrefs.SetInt("acilanAdam", deger);
				Dollar.gameObject.SetActive(false);
			}
			return;
		}
		if (PlayerPrefs.GetInt("bisikletRenk" + deger) == 1)
		{
			PlayerPrefs.SetInt("secilenRenk", deger);
			Debug.Log("robin");
		}
		if (PlayerPrefs.GetInt("money") > Para && PlayerPrefs.GetInt("bisikletRenk" + deger) != 1)
		{
			PlayerPrefs.SetInt("bisikletRenk" + deger, 1);
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") - Para);
			Dollar.gameObject.SetActive(false);
			PlayerPrefs.SetInt("secilenRenk", deger);
		}
	}
}
