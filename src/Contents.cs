using UnityEngine;

/// <summary>
/// Holds the cached content value and its PlayerPrefs key for editor overrides.
/// </summary>
public class Contents : MonoBehaviour 
{
	
	private static Content calculatedContent;
	
	
	//key used for editor storage
	public const string editorContentOverrideKey = "editorContentOverride";
	
	private static bool contentCalculated = false;
}
