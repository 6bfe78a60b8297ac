/*
 * Carries one input event as a UI element sees it: the base InputData fields plus a camera and a
 * world point. The copy constructor duplicates every field. The other constructor copies from an
 * InputData but sets UIWorldPosition to the given point.
 */
using UnityEngine;

public class UIElementInputData : InputData
{
	public Camera cam;
	public UIElementInputData(UIElementInputData other)
	{
		state = other.state;
		phase = other.phase;
		guiLayer = other.guiLayer;
		id = other.id;
		screenPosition = other.screenPosition;
		UIWorldPosition = other.UIWorldPosition;
		testObj = other.testObj;
		cam = other.cam;
	}
	
	public UIElementInputData(InputData inputData, Camera cam, Vector3 point)
	{
		state = inputData.state;
		phase = inputData.phase;
		guiLayer = inputData.guiLayer;
		id = inputData.id;
		screenPosition = inputData.screenPosition;
		UIWorldPosition = point;
		testObj = inputData.testObj;
		this.cam = cam;
	}
	
	public UIElementInputData()
	{
		
	}
}
