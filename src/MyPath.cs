/*
 * Shows a waypoint route in the editor. Every child transform, at any depth and excluding the
 * object itself, becomes a node, in hierarchy order. OnDrawGizmos rebuilds that list on every
 * draw, then links each node to the one before it and joins the first node to the last to close
 * the loop. This is the same ordering AiCarScript.GetPath reads, so the drawn loop matches the
 * driving order.
 */
using UnityEngine;
using System.Collections.Generic;

public class MyPath : MonoBehaviour {

	List<Transform> nodes= new List<Transform>();
	public Color lineColor;
	
	void Start () {
		Transform[] pathTransforms= GetComponentsInChildren<Transform> ();
		nodes= new List<Transform>();

		for (int i = 0; i < pathTransforms.Length; i++) {
			if(pathTransforms[i] != transform)
			{
				nodes.Add (pathTransforms [i]);
			}
		}

		for (int i = 0; i < nodes.Count; i++) {
			Vector3 currentNode= nodes [i].position;
			Vector3 previousNode= Vector3.zero;

			if (i > 0) {
				previousNode= nodes [i - 1].position;
			} else if(i == 0 && nodes.Count > 1)
			{
				previousNode= nodes [nodes.Count - 1].position;
			}


		}

	}

	/// <summary>
	/// Runs in the editor, so moving or reordering children updates the drawing immediately.
	/// </summary>
	void OnDrawGizmos()
	{
		Transform[] pathTransforms= GetComponentsInChildren<Transform> ();
		nodes= new List<Transform>();

		for (int i = 0; i < pathTransforms.Length; i++) {
			if(pathTransforms[i] != transform)
			{
				nodes.Add (pathTransforms [i]);
			}
		}
		for (int i = 0; i < nodes.Count; i++) {
			Vector3 currentNode= nodes [i].position;
			// With a single node this stays at the world origin, so a line is drawn from there.
			Vector3 previousNode= Vector3.zero;

			if (i > 0) {
				previousNode= nodes [i - 1].position;
			} else if(i == 0 && nodes.Count > 1)
			{
				previousNode= nodes [nodes.Count - 1].position;
			}
			Gizmos.DrawLine (previousNode, currentNode);
			Gizmos.DrawSphere (currentNode, 1);

		}
	}
}
