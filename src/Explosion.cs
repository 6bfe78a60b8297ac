/*
 * Unity component holding explosion settings: two radii, force, an upwards modifier, integer
 * damage, a layer mask, and the spray id, weapon type and flags that are passed on to hits.
 * Private lists and a Health-keyed map hold working sets for one explosion. InitiateExplosion,
 * which takes a delay, and Explode are the public triggers.
 */
using UnityEngine;
using System.Collections.Generic;

public class Explosion : MonoBehaviour
{
	public float explosionRadius;

	public float definateExplosionRadius;

	public float explosionForce;

	public float upwardsModifier;

	public int damage;

	/// <summary>
	/// A LayerMask is a bit set in which layer n is included when bit n is set.
	/// </summary>
	public LayerMask hitLayers;

	public ComboCounter comboCounter;

	public int sprayId;

	public PlayerGun.WeaponType weaponType;

	private PlayerGun.WeaponType defaultWeaponType;

	public bool autoPickupCoins;

	/// <summary>
	/// Write-only: there is no getter, so callers can set this value but not read it back through
	/// the property.
	/// </summary>
	public bool CountTowardsAccuracy
	{
		set
		{
		}
	}

	public bool jumping;

	public bool bonusBulletsActive;

	public bool defaultCountTowardsAccuracy;

	private bool countTowardAccuracy;

	/// <summary>
	/// Its three values are None, Once and All.
	/// </summary>
	public ExplosionAccuracyTallyType accuracyTallyType;

	/// <summary>
	/// Keyed by Health, so the map holds at most one Shootable per Health component.
	/// </summary>
	private Dictionary<Health, Shootable> shotObjects;

	private List<Shootable> shootables;

	private List<CharlieHatShot> hatsShot;

	private List<Rigidbody> explodedRigidbody;

	private Shootable.OnShotParameters parameters;

	private List<Collider> colliders;

	private Health.DamageType damageType;

	private AccuracyCounter accuracyCounter;

	private bool chainReaction;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void InitiateExplosion(float delay)
	{
	}

	private void SpawnedFromDeath()
	{
	}

	public void Explode()
	{
	}

	public enum ExplosionAccuracyTallyType
	{
		None,
		Once,
		All
	}
}
