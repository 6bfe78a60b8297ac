/*
 * Holds a cached platform, its calculated flag and an editor override key.
 */
using UnityEngine;

public class Platforms : MonoBehaviour
{

    private static Platform calculatedPlatform;


    public const string editorPlatformOverrideKey = "editorPlatformOverride";

    private static bool platformCalculated = false;
}
