using UnityEngine;

/// <summary>
/// Spawns copies of prefabs for effects.
/// </summary>
public class ObjectPool
{
	public static GameObject Spawn( GameObject prefab, Vector3 position, Quaternion rotation )
	{
		return (GameObject)Object.Instantiate( prefab, position, rotation );
	}
}
