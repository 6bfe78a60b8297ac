using UnityEngine;

/// <summary>
/// The game's clock.
/// </summary>
public class TimeKeeper
{
	public static float deltaTime
	{
		get { return Time.deltaTime; }
	}
}
