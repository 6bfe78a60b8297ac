using UnityEngine;

public partial class Shootable : MonoBehaviour
{
	private OnShotParameters delayedExplosionParameters;

	// Sets off this object's explosion, if it has one, with the shot's spray and weapon
	void AttemptExplode( Vector3 position, OnShotParameters parameters, int sprayID, PlayerGun.WeaponType weaponType )
	{
		Explosion explosion = GetComponent<Explosion>();
		if ( explosion == null ){
			return;
		}

		explosion.sprayId				= sprayID;
		explosion.weaponType			= weaponType;
		explosion.autoPickupCoins		= parameters.autoPickupCoins;
		explosion.jumping				= parameters.jumping;
		explosion.bonusBulletsActive	= parameters.bonusBulletsActive;
		explosion.Explode();
	}

	// The explosion of the last shot, after explosionDamageDelay
	void TimeOutAttemptExplode()
	{
		AttemptExplode( transform.position, delayedExplosionParameters, delayedExplosionParameters.sprayID, delayedExplosionParameters.weaponType );
	}
}
