using UnityEngine;

/// <summary>
/// Debug log by category.
/// </summary>
public class InfoBox
{
	public static void Log( string category, string message )
	{
		Debug.Log( "[" + category + "] " + message );
	}
}
