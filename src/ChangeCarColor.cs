/*
 * Recolors whichever car body is shown: each public color method walks CarBody from index 0 to 5,
 * takes the first object active in the hierarchy, switches that renderer's material to the Legacy
 * VertexLit shader and writes the color into its _Color property. Only one body changes per call,
 * so if several are active the lowest index wins and the rest keep their color; if none is active,
 * nothing changes. The six methods differ only in the Color constant they write.
 */
using UnityEngine;

public class ChangeCarColor : MonoBehaviour
{
	/// <summary>
	/// Must hold six assigned bodies: with no body active a method reads every slot, so a shorter
	/// array or an empty slot throws.
	/// </summary>
	public GameObject[] CarBody = new GameObject[6];

	/// <summary>
	/// Writes Color.red, RGBA (1, 0, 0, 1).
	/// </summary>
	public void Red()
	{
		// activeInHierarchy is false when the body or any of its parents is inactive, so a body
		// under a hidden parent is passed over for the next slot.
		if (CarBody[0].activeInHierarchy)
		{
			// GetComponent looks only on the body object itself, not its children, so each body
			// needs its own MeshRenderer.
			MeshRenderer bodyRenderer = CarBody[0].GetComponent<MeshRenderer>();
			// Reading renderer.material gives this renderer its own material instance, so the
			// shader and color change affect only this body and not other renderers sharing the
			// asset.
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			// The shader is set first so the color lands in the VertexLit _Color property; the
			// shader is looked up by name on every call.
			bodyRenderer.material.SetColor("_Color", Color.red);
		}
		else if (CarBody[1].activeInHierarchy)
		{
			// Same three steps as slot 0, applied to slot 1; once any branch runs, no later slot
			// is examined.
			MeshRenderer bodyRenderer = CarBody[1].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.red);
		}
		else if (CarBody[2].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[2].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.red);
		}
		else if (CarBody[3].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[3].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.red);
		}
		else if (CarBody[4].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[4].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.red);
		}
		else if (CarBody[5].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[5].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.red);
		}
	}

	/// <summary>
	/// Writes Color.black, RGBA (0, 0, 0, 1).
	/// </summary>
	public void Black()
	{
		if (CarBody[0].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[0].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.black);
		}
		else if (CarBody[1].activeInHierarchy)
		{
			// Reached only when CarBody[0] is inactive; for example with bodies 1 and 3 both
			// active, Black recolors 1 and leaves 3 unchanged.
			MeshRenderer bodyRenderer = CarBody[1].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.black);
		}
		else if (CarBody[2].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[2].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.black);
		}
		else if (CarBody[3].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[3].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.black);
		}
		else if (CarBody[4].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[4].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.black);
		}
		else if (CarBody[5].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[5].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.black);
		}
	}

	/// <summary>
	/// Writes Color.white, RGBA (1, 1, 1, 1).
	/// </summary>
	public void White()
	{
		if (CarBody[0].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[0].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.white);
		}
		else if (CarBody[1].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[1].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.white);
		}
		else if (CarBody[2].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[2].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.white);
		}
		else if (CarBody[3].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[3].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.white);
		}
		else if (CarBody[4].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[4].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.white);
		}
		else if (CarBody[5].activeInHierarchy)
		{
			// Index 5 is the last check; if it is inactive too, White returns with no body
			// changed.
			MeshRenderer bodyRenderer = CarBody[5].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.white);
		}
	}

	/// <summary>
	/// Writes Color.gray, RGBA (0.5, 0.5, 0.5, 1), half intensity in each channel.
	/// </summary>
	public void Gray()
	{
		if (CarBody[0].activeInHierarchy)
		{
			// The swap replaces whatever shader the material had, so only properties VertexLit
			// reads affect the body's look from here on.
			MeshRenderer bodyRenderer = CarBody[0].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.gray);
		}
		else if (CarBody[1].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[1].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.gray);
		}
		else if (CarBody[2].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[2].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.gray);
		}
		else if (CarBody[3].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[3].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.gray);
		}
		else if (CarBody[4].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[4].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.gray);
		}
		else if (CarBody[5].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[5].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.gray);
		}
	}

	/// <summary>
	/// Writes Unity's Color.yellow, RGBA (1, 0.92, 0.016, 1), which is not pure (1, 1, 0).
	/// </summary>
	public void Yellow()
	{
		if (CarBody[0].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[0].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			// Calling different color methods in turn overwrites _Color on the same material
			// instance, so only the latest color stays.
			bodyRenderer.material.SetColor("_Color", Color.yellow);
		}
		else if (CarBody[1].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[1].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.yellow);
		}
		else if (CarBody[2].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[2].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.yellow);
		}
		else if (CarBody[3].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[3].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.yellow);
		}
		else if (CarBody[4].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[4].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.yellow);
		}
		else if (CarBody[5].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[5].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.yellow);
		}
	}

	/// <summary>
	/// Writes Color.green, RGBA (0, 1, 0, 1).
	/// </summary>
	public void Green()
	{
		if (CarBody[0].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[0].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.green);
		}
		else if (CarBody[1].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[1].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.green);
		}
		else if (CarBody[2].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[2].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.green);
		}
		else if (CarBody[3].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[3].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.green);
		}
		else if (CarBody[4].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[4].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.green);
		}
		else if (CarBody[5].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[5].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.green);
		}
	}

	/// <summary>
	/// Writes Color.blue, RGBA (0, 0, 1, 1).
	/// </summary>
	public void Blue()
	{
		if (CarBody[0].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[0].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.blue);
		}
		else if (CarBody[1].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[1].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.blue);
		}
		else if (CarBody[2].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[2].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.blue);
		}
		else if (CarBody[3].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[3].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.blue);
		}
		else if (CarBody[4].activeInHierarchy)
		{
			MeshRenderer bodyRenderer = CarBody[4].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.blue);
		}
		else if (CarBody[5].activeInHierarchy)
		{
			// A body recolored earlier keeps that color after it is hidden and shown again,
			// because the change lives in its renderer's material instance.
			MeshRenderer bodyRenderer = CarBody[5].GetComponent<MeshRenderer>();
			bodyRenderer.material.shader = Shader.Find("Legacy Shaders/VertexLit");
			bodyRenderer.material.SetColor("_Color", Color.blue);
		}
	}
}
