using UnityEngine;

/// <summary>
/// The camera that UI bounds are measured against.
/// </summary>
public class UICamera
{
	public static Camera viewportCamera;
}
