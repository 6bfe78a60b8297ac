using UnityEngine;

/// <summary>
/// A projectile flying from its launch heading towards a target.
/// </summary>
public class Ballistic : MonoBehaviour
{
	public float speed;
	public Transform target;

	protected Vector3 from;
	protected Vector3 to;
	protected Vector3 currentTarget;
	protected float distanceTravelled;
	protected float time;

	// Sets the flight up from the current heading towards the target, then the projectile's own part.
	public void Launch( Vector3 targetPosition, Transform targetTransform, int sprayId, PlayerGun.WeaponType weaponType )
	{
		target				= targetTransform;
		currentTarget		= targetPosition - transform.position;
		from				= transform.forward;
		to					= currentTarget.normalized;
		distanceTravelled	= 0;
		time				= 0;
		LaunchSpecific( targetPosition, sprayId, weaponType );
	}

	protected virtual void LaunchSpecific( Vector3 target, int newSprayId, PlayerGun.WeaponType newWeaponType )
	{
	}
}
