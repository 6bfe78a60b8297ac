using UnityEngine;

/// <summary>
/// The area a drag scroller is kept inside.
/// </summary>
public struct ScrollLimitBounds
{
	public Bounds bounds;

	public static implicit operator ScrollLimitBounds( Bounds b )
	{
		return new ScrollLimitBounds { bounds = b };
	}

	// The position moved inside the limit on x and y; false when it is inside already.
	public bool LockPosition( Vector3 position, out Vector3 lockedPosition )
	{
		lockedPosition = new Vector3( Mathf.Clamp( position.x, bounds.min.x, bounds.max.x ),
			Mathf.Clamp( position.y, bounds.min.y, bounds.max.y ),
			position.z );
		return lockedPosition != position;
	}
}
