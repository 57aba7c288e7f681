/*
 * Holds axis, mass-shift and bike flag values as public fields for other components to read and
 * write, with no behaviour of its own.
 */
using UnityEngine;

public class controlHub : MonoBehaviour {


	public float Vertical;
	public float Horizontal;
	public float VerticalMassShift;
	public float HorizontalMassShift;

	public bool rearBrakeOn;
	/// <summary>
	/// ESPMode starts true; every other field starts at zero or false.
	/// </summary>
	public bool ESPMode = true;
	public bool restartBike;
	public bool fullRestartBike;
	public bool reverse;

}
