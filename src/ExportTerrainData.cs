/*
 * A one-shot inspector toggle: when export is ticked, the next gizmo draw clears it and does
 * nothing else.
 */
using UnityEngine;

public class ExportTerrainData : MonoBehaviour {

	public bool export = false;

	void OnDrawGizmos () {
		if (!export) return;
		export = false;
	}
}
