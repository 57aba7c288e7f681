/*
 * At Start, gives every Adam MeshRenderer the mat entry indexed by the saved acilanAdam value, 0
 * if never saved.
 */
using UnityEngine;

public class adamMat : MonoBehaviour
{
	public Material[] mat;

	public Transform[] Adam;

	private void Start()
	{
		for (int i = 0; i < Adam.Length; i++)
		{
			Adam[i].GetComponent<MeshRenderer>().material = mat[PlayerPrefs.GetInt("acilanAdam")];
		}
	}
}
