/*
 * Holds a cached quality level, its calculated flag and an editor override key.
 */
using UnityEngine;

public class Qualities : MonoBehaviour 
{
	
	private static Quality calculatedQuality;

	
	public const string editorQualityOverrideKey = "editorQualityOverride";
	
	private static bool qualityCalculated = false;
}
