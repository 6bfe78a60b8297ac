using UnityEngine;
using IxdeTix;

/// <summary>
/// Holds the tag of the object the camera follows.
/// </summary>
public class SetupCamera : MonoBehaviour
{
	/// <summary>
	/// The tag is set in the inspector and used outside this class.
	/// </summary>
	public string followObjectTag;

	// Setup Camera on Awake
	void Awake()
	{
	}
}
