using UnityEngine;

/// <summary>
/// The build's details, set up by the host with the boot scene.
/// </summary>
public class AppInfo : MonoBehaviour
{
	public static AppInfo instance;

	public LevelManifest levelManifest;

	void Awake()
	{
		instance = this;
	}
}
