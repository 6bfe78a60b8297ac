using UnityEngine;

/// <summary>
/// Fades the renderers of an object to the blink's transparency (0 is fully opaque).
/// </summary>
public class Blinker
{
	public static void Blink( GameObject target, BlinkerParameters parameters )
	{
		foreach ( Renderer renderer in target.GetComponentsInChildren<Renderer>() ){
			foreach ( Material material in renderer.materials ){
				Color color = material.color;
				color.a = 1.0f - parameters.transparancy;
				material.color = color;
			}
		}
	}
}
