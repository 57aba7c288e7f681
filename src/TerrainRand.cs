/*
 * Holds a prefab, per-axis rotation values and a count, and also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TerrainRand : MonoBehaviour
{
    public GameObject prefab;
    public float randomRotationX;
    public float randomRotationY; 
    public float randomRotationZ;
    public int count = 1000;

}
