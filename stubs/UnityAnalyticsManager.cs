// Plain stand-in for the analytics service: logs the events it is given.
using System.Collections.Generic;
using UnityEngine;

public class UnityAnalyticsManager
{
	public static void RecordAnalyticsEvent(string eventName, Dictionary<string, object> parameters)
	{
		Debug.Log("UnityAnalyticsManager: " + eventName + " (" + parameters.Count + " parameters)");
	}
}
