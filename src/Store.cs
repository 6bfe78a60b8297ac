using UnityEngine;

/// <summary>
/// The in-game store, holding what the player has bought and upgraded.
/// </summary>
public class Store : MonoBehaviour
{
	private static Store instance;

	public StorePersistentData storePersistentData;

	public static Store GetInstance()
	{
		if ( instance == null ){
			instance = FindObjectOfType<Store>();
		}
		return instance;
	}

	// Null while no store is loaded.
	public static StorePersistentData GetMenuStorePersistentData()
	{
		return GetInstance() != null ? instance.storePersistentData : null;
	}
}
