/*
 * Subclass of Ballistic that overrides LaunchSpecific, which takes a target point, spray id and
 * weapon type. It keeps arc height and factor, a predict flag and lifetime values, and runs on
 * FixedUpdate, Unity's fixed-timestep physics hook.
 */
using UnityEngine;

public class GrenadeRound : Ballistic
{
	public float arcHeightFactor;

	private float arcHeight;

	private bool predictPositionOnShoot;

	private float maxLifeTime;

	private float lifeTime;

	protected override void LaunchSpecific(Vector3 target, int newSprayId, PlayerGun.WeaponType newWeaponType)
	{
	}

	private void UpdateSeekableVariables()
	{
	}

	private void FixedUpdate()
	{
	}
}
