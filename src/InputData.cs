/*
 * Holds one frame of UI input: its phase, screen and UI world positions, the ray and layer mask
 * used to find an element, the current element, and one held flag for each UIInput action. Get,
 * Set and Disable read and write those flags by the action's enum value, and Copy takes another
 * frame's values into this one.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One frame of UI input: the actions held, the ray cast for it and where it hit.
/// </summary>
public class InputData
{
	public enum Phase
	{
		Began,
		Moved,
		Stationary,
		Up,
		Canceled
	}

	public object state;
	public Phase phase;
	public object guiLayer;
	public int id;
	public Vector3 screenPosition;
	public Vector3 UIWorldPosition;
	public object testObj;

	public bool running;
	public Ray inputRay;
	public int cameraIndex;
	public LayerMask layerMask;
	public UIElement CurrentElement;
	public List<UIElement> disabledElements = new List<UIElement>();

	/// <summary>
	/// One slot per UIInput.Actions value, indexed by casting the action to int, which works only
	/// while the enum's values run from zero without gaps.
	/// </summary>
	private bool[] actions = new bool[ System.Enum.GetValues( typeof( UIInput.Actions ) ).Length ];

	public Phase InputPhase
	{
		get { return phase; }
	}

	public Vector3 WorldPosition
	{
		get { return UIWorldPosition; }
	}

	public bool Get( UIInput.Actions action )
	{
		return actions[ (int)action ];
	}

	public void Set( UIInput.Actions action, bool value )
	{
		actions[ (int)action ] = value;
	}

	// The action is used up for this frame.
	public void Disable( UIInput.Actions action )
	{
		actions[ (int)action ] = false;
	}

	public void Copy( InputData other )
	{
		other.actions.CopyTo( actions, 0 );
		state = other.state;
		phase = other.phase;
		screenPosition = other.screenPosition;
		UIWorldPosition = other.UIWorldPosition;
		running = other.running;
		inputRay = other.inputRay;
		cameraIndex = other.cameraIndex;
		layerMask = other.layerMask;
		CurrentElement = other.CurrentElement;
		// A new list, so adding to or clearing either frame's disabled elements leaves the other
		// frame's list unchanged.
		disabledElements = new List<UIElement>( other.disabledElements );
	}
}
