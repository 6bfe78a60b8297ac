using UnityEngine;

/// <summary>
/// Fades the renderers of an object to the blink's transparency.
/// </summary>
public class Blinker
{
	public static void Blink( GameObject target, BlinkerParameters parameters )
	{
		foreach ( Renderer renderer in target.GetComponentsInChildren<Renderer>() ){
			foreach ( Material material in renderer.materials ){
				Color color = material.color;
				color.a = parameters.transparancy;
				material.color = color;
			}
		}
	}
}
