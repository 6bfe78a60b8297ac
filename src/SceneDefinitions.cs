using UnityEngine;

/// <summary>
/// Scene name lists for each content level.
/// </summary>
public class SceneDefinitions : MonoBehaviour 
{
	//list of all scene files
	public static string[] fullScenes = null;
	
	public static string[] liteScenes;
	
	public static string[] publisherDemoScenes;
}
