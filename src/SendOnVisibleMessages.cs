using UnityEngine;

/// <summary>
/// Forwards this renderer's visibility changes to another object and all its children.
/// </summary>
public class SendOnVisibleMessages : MonoBehaviour
{ 
	public GameObject target;

	// Target recieves an OnBecameVisible call when this object becomes visible
	void OnBecameVisible()
	{ 
		// Receivers on target and every child get the call; a null target throws.
		target.BroadcastMessage("OnBecameVisible", SendMessageOptions.DontRequireReceiver);
	}

	// Target recieves an OnBecameInvisible call when this object becomes invisible
	void OnBecameInvisible()
	{ 
		target.BroadcastMessage("OnBecameInvisible", SendMessageOptions.DontRequireReceiver);
	}
}
