using UnityEngine;

/// <summary>
/// The levels' config, by scene index, set up with the scene.
/// </summary>
public class ConfigLevelManager : MonoBehaviour
{
	public static ConfigLevelManager Instance;

	public ConfigLevelData[] levels;

	void Awake()
	{
		Instance = this;
	}

	// Null for a scene with no level config.
	public ConfigLevelData GetLevel( int sceneIndex )
	{
		if ( sceneIndex < 0 || sceneIndex >= levels.Length ){
			return null;
		}
		return levels[ sceneIndex ];
	}
}
