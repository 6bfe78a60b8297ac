/*
 * Holds a cached debug config, its calculated flag and an editor override key.
 */
using UnityEngine;

public class DebugConfigs : MonoBehaviour 
{

	private static DebugConfig calculatedDebugConfig;
	
	public const string editorDebugConfigOverrideKey = "editorDebugConfigOverride";
	
	private static bool debugConfigCalculated = false;
}
