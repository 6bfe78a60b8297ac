/*
 * Unity component for an object's hit points: max and starting health, effects, animations,
 * regeneration settings, a death option, kill listeners and sounds. Damage arrives as an
 * OnDamagedParameters object bundling type, amount, spray id, weapon, victim type and flags, while
 * ChainReaction takes a plain damage value. Static fields shared by all instances hold a list of
 * Health components, a scratch list, and a frame number with a cached distance.
 */
using UnityEngine;
using System.Collections.Generic;

public class Health : MonoBehaviour
{
	public enum DamageType
	{
		Bullet,
		Explosion,
		Spikes,
		Fall,
		Boulder,
		Blade,
		MummyTouch,
		All
	}

	public enum DeathOptions
	{
		Deactivate,
		Respawn,
		Destroy,
		Nothing
	}

	/// <summary>
	/// A class rather than a struct, so one instance passed to DamageHealth is shared by reference
	/// and is not copied.
	/// </summary>
	public class OnDamagedParameters
	{
		public DamageType damageType;

		public bool killed;

		public float damage;

		public bool invulnerable;

		public int sprayId;

		public bool chainReaction;

		/// <summary>
		/// A float, matching the float damage and maxHealth fields.
		/// </summary>
		public float healthLeft;

		public PlayerGun.WeaponType weaponType;

		public int shotPower;

		public Shootable.VictomType victomType;

		public bool autoPickupCoins;

		public bool playerJumping;
		
		public bool bonusBulletsActive;

		public Shootable shootable;

		public bool immuneToPowerShots;

		public bool running;
	}

	public void ChainReaction(float damage)
	{
	}

	private const float MIN_HEALTH_DISTANCE = 80f;

	/// <summary>
	/// Any real distance compares as smaller.
	/// </summary>
	private const float DEFAULT_DISTANCE = float.MaxValue;

	/// <summary>
	/// Static and with no initializer, so it is null until assigned and shared by every instance.
	/// </summary>
	private static List<Health> activeHealthOnScreenScratch;

	/// <summary>
	/// Static frame number paired with cachedDistance; both are shared by every instance.
	/// </summary>
	private static int furthestHealthCacheCalculatedFrame;

	private static float cachedDistance;

	public float maxHealth;

	public float startingHealth;

	public GameObject damageEffect;

	public GameObject deathEffect;

	public bool spawnDamageEffectOnShotPoint;

	public BlinkerParameters blinkerParameters;

	public AnimationClip deathAnimation;

	public AnimationClip hurtAnimation;

	public bool stopAnimationsOnDeath;

	public Animation deathAnimationNode;

	public bool isKinematicOnDeath;

	public Rigidbody rigidbodyNode;

	public bool regenerateHealth;

	public float regenerationDelay;

	public bool useRegenerationRate;

	public float regenerationRate;

	public DeathOptions deathOption;

	public GameObject[] killListeners;

	public AudioClip deathSound;

	public AudioClip[] deathSounds;

	public AudioClip hurtSound;

	public bool playHurtAfterDeath;

	public float pitchRangeMin;

	public float pitchRangeMax;

	public bool killComboOnDeath;

	public bool finishComboOnDamage;

	public float deathDelayAddition;

	private ComboCounter comboCounter;

	/// <summary>
	/// Static, shared by every Health, and explicitly null until assigned.
	/// </summary>
	private static List<Health> activeHealth = null;

	/// <summary>
	/// Private current value, separate from the maxHealth and startingHealth settings.
	/// </summary>
	private float health;

	/// <summary>
	/// C# is case-sensitive, so this public float and the Invincible(bool) method are distinct
	/// members.
	/// </summary>
	public float invincible;

	private bool regenerating;

	public bool useMinDistance;

	public void AddKillListener(GameObject newListener)
	{
	}

	private void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// Unity calls OnEnable each time the component or its GameObject becomes enabled, and
	/// OnDisable each time it becomes disabled.
	/// </summary>
	public void OnEnable()
	{
	}

	public void OnDisable()
	{
	}

	public void DamageHealth(OnDamagedParameters parameters)
	{
	}

	/// <summary>
	/// Takes an int while the health fields are floats; C# converts the int to float implicitly.
	/// </summary>
	public void Heal(int aid)
	{
	}

	private void StopRegeneration()
	{
	}

	private void StartRegeneration()
	{
	}

	/// <summary>
	/// Called by Unity once per rendered frame while the component is enabled.
	/// </summary>
	private void Update()
	{
	}

	public void ForceKill()
	{
	}

	/// <summary>
	/// Takes the clip to play, separate from the deathAnimation field.
	/// </summary>
	public void Kill(AnimationClip deathAnim)
	{
	}

	private void Death()
	{
	}

	public void HealthBecomeInvincible()
	{
	}

	public void HealthBecomeVulnerable()
	{
	}

	public void Invincible(bool invincible)
	{
	}

	private void OnRespawn(bool replenishHealth)
	{
	}
}
