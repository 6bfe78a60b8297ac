using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Reacts to bullet hits: scales damage, passes it to a parent health, counts accuracy and
/// combo, triggers explosions and spawns hit effects.
/// </summary>
public partial class Shootable : MonoBehaviour
{
	public GameObject hitEffect;
	private float hitEffectForwardOffset;
	public GameObject				screenHitEffect;
	public GameObject				aliveScreenHitEffect;
	public AudioClip hitSound;
	public bool countInCombo;
	public bool countTowardsAccuracy;
	
	public float additionComboTime;
	public float damageMultiplier = 1.0f;

	// This code should really be moved to the health system, with a new class for this node so we can queue up the event based on layers
	public float explosionDamageDelay;
	public float explosiveDamageMaxDistance;
	public bool useBulletForce;
	public float shootableDelay;
	public LayerMask delayedLayer;
	
	private int shootableDelayedLayer;
	private int defaultLayer;
	
	private Health	cachedHealth = null;

	protected ComboCounter comboCounter;
	protected AccuracyCounter accuracyCounter;

	private Health.OnDamagedParameters	damageParameters;
	private Health parentHealth = null;
	
	private bool solidObject=false;
	
	public enum VictomType
	{
		Generic,
		Head,
		Hat
	}
	
	public VictomType victomType;
	
	public Rigidbody rigidbodyNode;
	
	public bool predictPositionOnShoot = false;

	public bool seekable;

	public bool immuneToPowerShots;

	protected bool initialised = false;
	
	/// <summary>
	/// Initialise can run from OnEnable before Start; the flag stops it running twice.
	/// </summary>
	private bool firstEnable = true;

	// Find necessary scripts on load
	public virtual void Initialise()
	{
		initialised = true;
		comboCounter = FindObjectOfType<ComboCounter>();
		accuracyCounter = FindObjectOfType<AccuracyCounter>();
		
	}
	
	void Start()
	{
		Initialise();
	}
	
	void OnEnable()
	{
		if ( initialised == false ){
			Initialise();
		}
		
		SetDefaultLayer();
	}
	
	// Change the parents layer, then the childrens layer
	void SetDefaultLayer()
	{
		// defaultLayer is never assigned here, so it stays 0 unless set elsewhere.
		gameObject.layer					= defaultLayer;
		
		// Only direct children are changed, not grandchildren.
		foreach ( Transform child in gameObject.transform ){
			child.gameObject.layer			= defaultLayer;
		}
	}
	
	// When shot the object i.e. score, send message to the combo counter to build the combo
	public void TallyCombo(float damage){
		if ( comboCounter == null ){
			return;
		}

		comboCounter.TallyCombo( damage, this );
	}
	
	public class OnShotParameters
	{
		public float distance;
		public float damage;
		
		public bool countAccuracy;
		public bool countedAccuracy;
		
		public Health.DamageType damageType;
		public int sprayID;
		public bool chainReaction;
		
		public PlayerGun.WeaponType weaponType;
		
		public int shotPower;

		public bool autoPickupCoins;

		public bool jumping;
		
		public bool running;

		public bool bonusBulletsActive;
	}
	
	public virtual void Shot( OnShotParameters parameters ){
		Vector3 oldPosition = transform.position;

		if ( solidObject == true ){
			// Position is read twice in a row, so this distance is always 0 as written.
			parameters.distance = Vector3.Distance(oldPosition, transform.position);
		} else {
			parameters.distance = 0.0f;
		}
		
		if( parameters.damage < 0 ) {
			Debug.Log("Damage is < 0, 0, if you want instant kill, use a huge number!");
			// Negative damage is clamped to zero and still goes through the rest of the hit.
			parameters.damage = 0.0f;	
		}
		
		// Objects immune to power shots ignore any shot with shot power
		if ( immuneToPowerShots == true && parameters.shotPower != 0 ){
			return;
		}
		
		// A new object for each hit, so hits close together keep their own damage until the delayed broadcast.
		damageParameters					= new Health.OnDamagedParameters();
		damageParameters.damage 			= parameters.damage * damageMultiplier;
		damageParameters.damageType 		= parameters.damageType;
		damageParameters.shootable 			= this;
		
		damageParameters.immuneToPowerShots	= immuneToPowerShots;
		damageParameters.shotPower			= parameters.shotPower;

		damageParameters.autoPickupCoins	= parameters.autoPickupCoins;

		damageParameters.running			= parameters.running;

		// Show what is happening in the info box for debugging
		InfoBox.Log("hit", damageParameters.damage + " DMG, shot power: " + parameters.shotPower );
		
		// This is needed for when AI is acting on weak points, head/hat/neck
		if ( parameters.chainReaction == false && parentHealth != null ){
			// Chain-reaction shots do not forward again, which stops a loop between parent and
			// weak point.
			parentHealth.ChainReaction( parameters.damage );
		}

		// Send damage message
		StartCoroutine( SendDamageMessage(damageParameters, parameters ) );
		
		// Chain reactions only pass the damage on
		if ( parameters.chainReaction == true ){
			// Chain reactions stop after the damage message and skip force, scoring, explosion and
			// effects.
			return;
		}
		
		// Fix for spinning once Shot AI -- Pushes back for a tiny amount, but not enough to move the AI anywhere near the player so they still shoot eachother, and stops the AI
		// being spun around by bullets.
		rigidbody.AddForceAtPosition( transform.forward * 0.00004f, PlayerGun.GetInstance().ballisticControllerObject.transform.position, ForceMode.Impulse);
		
		// Scoring for hitting something
		if ( parameters.countAccuracy || countTowardsAccuracy ){
			accuracyCounter.AddHit();
			parameters.countedAccuracy	= true;
		}
		
		// If this object can be counted in the combo, attach tally object
		if ( countInCombo == true ){
			TallyCombo( parameters.damage );
		}
		
		// This code should really be moved to the health and explode component so we can queue up the damage in a cleaner way, i.e. through the health when the damage is taken
		if ( explosionDamageDelay <= 0 ){
			AttemptExplode( oldPosition, parameters, parameters.sprayID, parameters.weaponType );
		} 
		
		// With a positive delay, the explosion goes through TimeOutAttemptExplode instead of right
		// away.
		if ( explosionDamageDelay > 0 ){
			delayedExplosionParameters = parameters;
			Invoke( "TimeOutAttemptExplode", explosionDamageDelay );
		}
		
		// Perform a hit effect
		if(hitEffect ) {
			// Spawned 1.2 units back along the object's forward axis.
			GameObject effect = ObjectPool.Spawn(hitEffect, transform.position - (transform.forward*1.2f), transform.rotation);
			// A sprayID of -1 means no special attack, so the pooled effect keeps its default.
			if ( parameters.sprayID != -1 ){
				SpawnEffect spawnEffect		= effect.GetComponent<SpawnEffect>();
				if ( spawnEffect != null ){
					SpecialAttack specialAttack	= PlayerGun.GetInstance().specialAttackManager.GetSpecialAttack( parameters.weaponType, parameters.sprayID );
					spawnEffect.effect			= specialAttack.hitEffect;
				} else {
					Debug.LogError( "No spawn object on attack Id: " + parameters.sprayID + ", setup a spawn object on the hit effect slot." );
				}
			}
		}
	}

	private IEnumerator SendDamageMessage( Health.OnDamagedParameters parameters, OnShotParameters shotParameters ){
		if ( this == null ){
			yield return null;
		}
		
		// Damage is broadcast at the end of the frame, after this frame's hits.
		yield return new WaitForEndOfFrame();
		BroadcastMessage("OnDamaged", parameters, SendMessageOptions.DontRequireReceiver);
	}
}
