/*
 * At Start, every Adam SkinnedMeshRenderer gets mat[acilanAdam], so mat must cover every index
 * that can be saved.
 */
using UnityEngine;

public class adamRagdoll : MonoBehaviour
{
	public Material[] mat;

	public Transform[] Adam;

	private void Start()
	{
		for (int i = 0; i < Adam.Length; i++)
		{
			Adam[i].GetComponent<SkinnedMeshRenderer>().material = mat[PlayerPrefs.GetInt("acilanAdam")];
		}
	}
}
