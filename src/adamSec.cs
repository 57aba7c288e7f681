/*
 * Cycles a preview through mat and prepares the buy button: each click steps deger forward or back
 * with wraparound, applies mat[deger] to every Adam renderer, copies deger to the paired diger
 * object, shows the price panel only for unowned entries and passes index and price to AdamAl.
 */
using UnityEngine;

public class adamSec : MonoBehaviour
{
	public Material[] mat;

	public int deger;

	public Transform[] Adam;

	public Transform diger;

	public int[] Para;

	public TextMesh ParaText;

	public Transform SatinAlButton;

	public bool sag = true;

	private void Start()
	{
		for (int i = 0; i < Adam.Length; i++)
		{
			Adam[i].GetComponent<SkinnedMeshRenderer>().material = mat[PlayerPrefs.GetInt("acilanAdam")];
		}
	}

	public void OnMouseDown()
	{
		// With 4 materials, forward from 3 wraps to 0 and backward from 0 wraps to 3.
		if (sag)
		{
			if (deger < mat.Length - 1)
			{
				deger++;
			}
			else
			{
				deger = 0;
			}
		}
		else if (deger != 0)
		{
			deger--;
		}
		else
		{
			deger = mat.Length - 1;
		}
		for (int i = 0; i < Adam.Length; i++)
		{
			Adam[i].GetComponent<SkinnedMeshRenderer>().material = mat[deger];
		}
		diger.GetComponent<adamSec>().deger = deger;
		if (PlayerPrefs.GetInt("adam" + deger) != 1)
		{
			ParaText.transform.parent.gameObject.SetActive(true);
		}
		else
		{
			ParaText.transform.parent.gameObject.SetActive(false);
		}
		ParaText.text = Para[deger].ToString();
		SatinAlButton.GetComponent<AdamAl>().deger = deger;
		SatinAlButton.GetComponent<AdamAl>().Para = Para[deger];
	}
}
