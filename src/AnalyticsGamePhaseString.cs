/*
 * Caches the name of currentPhase as a string, building it only on the first request.
 */
using UnityEngine;

public partial class AnalyticsGamePhase : MonoBehaviour 
{
	static void UpdateString()
	{
		currentPhaseString = currentPhase.ToString();
	}

	public static string GetCurrentPhaseString()
	{
		if ( currentPhaseString == null ){
			UpdateString();
		}
		return currentPhaseString;
	}
}
