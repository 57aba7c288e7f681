/*
 * Keeps the chosen map number in selecetMap and shows its preview: each selectMapN method stores a
 * fixed number and opens a fixed slot, SlectMap takes the number and looks the slot up, and
 * openMapImg shows one Maps entry with its first child and a red frame while hiding the rest with
 * black frames.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectMap : MonoBehaviour
{
	public int selecetMap = 1;

	public GameObject[] Maps = new GameObject[9];

	public GameObject[] MapFrames = new GameObject[9];

	private void Start()
	{
		selecetMap = 1;
	}

	public void selectMap1()
	{
		selecetMap = 1;
		openMapImg(0);
	}

	public void selectMap2()
	{
		selecetMap = 3;
		openMapImg(1);
	}

	public void selectMap3()
	{
		selecetMap = 5;
		openMapImg(2);
	}

	public void selectMap4()
	{
		selecetMap = 6;
		openMapImg(3);
	}

	public void selectMap5()
	{
		selecetMap = 7;
		openMapImg(4);
	}

	public void selectMap6()
	{
		selecetMap = 8;
		openMapImg(5);
	}

	public void selectMap7()
	{
		selecetMap = 9;
		openMapImg(6);
	}

	public void selectMap8()
	{
		selecetMap = 10;
		openMapImg(7);
	}

	public void selectMap9()
	{
		selecetMap = 11;
		openMapImg(8);
	}

	/// <summary>
	/// Slots don't follow number order: 5 opens slot 4, 8 opens slot 3, 10 and 11 both open slot 8,
	/// and an unlisted number such as 2 is stored without touching the previews.
	/// </summary>
	public void SlectMap(int slecetMap)
	{
		selecetMap = slecetMap;
		if (slecetMap == 1)
		{
			openMapImg(0);
		}
		else if (slecetMap == 3)
		{
			openMapImg(1);
		}
		else if (slecetMap == 4)
		{
			openMapImg(2);
		}
		else if (slecetMap == 5)
		{
			openMapImg(4);
		}
		else if (slecetMap == 6)
		{
			openMapImg(6);
		}
		else if (slecetMap == 7)
		{
			openMapImg(7);
		}
		else if (slecetMap == 8)
		{
			openMapImg(3);
		}
		else if (slecetMap == 9)
		{
			openMapImg(5);
		}
		else if (slecetMap == 10)
		{
			openMapImg(8);
		}
		else if (slecetMap == 11)
		{
			openMapImg(8);
		}
	}

	public void openMapImg(int map)
	{
		// The fixed bound of 9 needs nine entries in both arrays, each Maps entry with a child; a
		// map outside 0 to 8 hides every preview.
		for (int i = 0; i < 9; i++)
		{
			if (i == map)
			{
				Maps[i].SetActive(true);
				Maps[i].transform.GetChild(0).gameObject.SetActive(true);
				MapFrames[i].GetComponent<Image>().color = new Color32(byte.MaxValue, 0, 0, byte.MaxValue);
			}
			else
			{
				Maps[i].SetActive(false);
				Maps[i].transform.GetChild(0).gameObject.SetActive(false);
				MapFrames[i].GetComponent<Image>().color = new Color32(0, 0, 0, byte.MaxValue);
			}
		}
	}
}
