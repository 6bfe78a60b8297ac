using UnityEngine;

/// <summary>
/// Finds a child object by name anywhere below this one.
/// </summary>
public class ChildLookup : MonoBehaviour
{
	public GameObject GetObject( string childName )
	{
		foreach ( Transform child in GetComponentsInChildren<Transform>( true ) ){
			if ( child.name == childName ){
				return child.gameObject;
			}
		}
		return null;
	}
}
