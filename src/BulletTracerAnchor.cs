using UnityEngine;

/// <summary>
/// Where a tracer starts, relative to the anchor (for example a gun's muzzle).
/// </summary>
public class BulletTracerAnchor : MonoBehaviour
{
	public Vector3 start;

	// Resets the start to the anchor itself, ready for the tracer to offset it by the anchor's position.
	public void Setup( Vector3 end, float timeSinceShot )
	{
		start = Vector3.zero;
	}
}
