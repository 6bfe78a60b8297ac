// Plain stand-in for the ad service: logs the rating screen it is told of.
using UnityEngine;

public class SupersonicAgent
{
	public static void NotifyRatingScreen(int hour)
	{
		Debug.Log("SupersonicAgent: rating screen at hour " + hour);
	}
}
