using UnityEngine;
using System;

/// <summary>
/// Power-up that makes the player invincible for a time taken from the armour upgrade level,
/// blinking the model and overriding the music until it runs out.
/// </summary>
public class RoboInvicibility : MonoBehaviour
{
	private float roboInvincibilityTime;
	private PlayerArmourController armourController;
	private PlayerAnimation playerAnimation;
	public BlinkerParameters invincibilityEffect;
	public AnimationClip roboFlashOn;
	public AnimationClip roboFlashTimeout;
	private GameObject playerObject;
	private GameObject playerModelObject;
	public AudioClip roboMusic;
	private MusicController musicController;
	public ConsumableItemHUDButton hudButton;
	private float timer;
	private bool roboOn;
	private bool warnStarted = false;
	private float timeoutAnimationLength;

	private InfoMessage message;

	public GameObject playerPowerUpEffect;

	void Start()
	{
		// Cached so Update can compare remaining power-up time against the warning clip length
		// each frame.
		timeoutAnimationLength = roboFlashTimeout.length;
	}

	// Initialise variables
	void Awake()
	{
		playerObject = GameObject.FindGameObjectWithTag("PlayerObject");
		if(playerObject == null) { // Not a playable level: OnPostLoad sets up or destroys this object
			return;
		}
		// Awake looks up "PlayerModel" while OnPostLoad uses "AnimationRootNode", so the blink
		// target depends on which path set it last.
		playerModelObject = playerObject.GetComponent<ChildLookup>().GetObject("PlayerModel");
		playerPowerUpEffect.transform.parent = playerObject.transform;
		playerPowerUpEffect.transform.localPosition = Vector3.zero;
		musicController = Camera.main.GetComponent<MusicController>();
		playerObject.GetComponent<PlayerUniqueAbilities>().AbilityRoboInvicibilityActive = false;

		// ResetPowerUp subscribes OnUseItem to the consumable event once, however often it runs.
		ResetPowerUp();
	}

	void OnDestroy()
	{
	}



	public void OnPostLoad()
	{
		playerObject = GameObject.FindGameObjectWithTag("PlayerObject");
		// Leaves early so later lookups on the player never run in a scene without one.
		if(playerObject == null) { // If we aren't in a playable level, dont need this object
			Destroy(gameObject);
			return;
		}
		playerModelObject = playerObject.GetComponent<ChildLookup>().GetObject("AnimationRootNode");
		playerPowerUpEffect.transform.parent = playerObject.transform;
		playerPowerUpEffect.transform.localPosition = Vector3.zero;
		musicController = Camera.main.GetComponent<MusicController>();
		playerObject.GetComponent<PlayerUniqueAbilities>().AbilityRoboInvicibilityActive = false;
		
		ResetPowerUp();
	}
	
	// Reset power up variables so they can be used again
	public void ResetPowerUp()
	{
		roboOn = false;
		warnStarted = false;
		ArmourPersistentData armourPersistentData = Store.GetInstance().storePersistentData.armourPersistentData;
		// abilityLevel indexes the armour array directly, so it must be a valid zero-based index.
		roboInvincibilityTime = armourPersistentData.armour[armourPersistentData.abilityLevel].maxPower;
		
		armourController = playerObject.GetComponent<PlayerArmourController>();
		playerAnimation = playerObject.GetComponent<PlayerAnimation>();
		
		playerAnimation.SetLayerWeight("LowerAnim", "RoboInvincibile", 1.0f);
		
		TakeConsumableEvent takeConsumableEvent = gameObject.GetComponent<TakeConsumableEvent>();
		takeConsumableEvent.enabled = true;
		takeConsumableEvent.useEvent -= OnUseItem;
		takeConsumableEvent.useEvent += OnUseItem;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(roboOn == true) {
			// code replacemnt for hud button waiting for use
			if ( timer <= 0 ){
				// Doing armour in a straight line for now, as upgrades become free due to gems and gold, this will need to change
				timer = invincibilityEffect.speed;
				
				// Right after the reset above, timer equals speed, so time is 1 / 1.05, about
				// 0.952, and transparancy is about 0.048.
				float time = timer / invincibilityEffect.speed / 1.05f;
				
				invincibilityEffect.transparancy = 1 - time;
				Blinker.Blink(playerModelObject, invincibilityEffect);
			}
			
			timer -= Time.deltaTime;
			
			roboInvincibilityTime -= Time.deltaTime;
			
			// If we have a little time left, use remain armour time as a warning
			if (!warnStarted && roboInvincibilityTime < timeoutAnimationLength)
			{
				warnStarted = true;
				// The delay is the remaining time minus the clip length times the blink speed; a
				// negative result makes the warning fire on the next Invoke check.
				Invoke("RoboWarnTimeout", roboInvincibilityTime - (timeoutAnimationLength * invincibilityEffect.speed));
			}
			
			// This check repeats each frame until roboOn is cleared by RoboInvincibilityOver.
			if (roboInvincibilityTime < 0) // This timer runs out, robo powerup is over
			{
				Invoke("RoboInvincibilityOver", 0);
			}
		}
	}

	/// <summary>
	/// Handler for the consumable being taken; outside a running game it only re-arms the power-up.
	/// </summary>
	void OnUseItem()
	{
		// If we aren't running, dont show
		if ( GameState.Running == false ){
			ResetPowerUp();
			return;
		}
		message = gameObject.GetComponent<ShowMessageOnPowerupUsed>().ShowMessage();

		playerAnimation.SetLayerWeight("LowerAnim", "RoboInvincibile", 0.0f);
		playerAnimation.SetLayerWeight("LowerAnim", "RoboWarn", 0.0f);
		
		playerObject.GetComponent<PlayerPowerUp>().ActivatePowerUp(gameObject, message);
		
		musicController.PlayOverridingMusic(IxdeTix.util.Random.OneOf(roboMusic), 0, true);
		// Emission is switched on at use time and off in RoboInvincibilityOver.
		playerPowerUpEffect.GetComponent<ParticleSystem>().emissionRate = 12;
		playerPowerUpEffect.GetComponent<UVScroll>().enabled = true;

		// Set last so Update only starts counting down once music, effects and animation weights
		// are in place.
		roboOn = true;
	}
	
	void RoboWarnTimeout()
	{
		playerAnimation.SetLayerWeight("LowerAnim", "RoboInvincibile", 0);
		playerAnimation.SetLayerWeight("LowerAnim", "RoboWarn", 1);
	}

	// Effect is over disable
	void RoboInvincibilityOver()
	{
		// Clearing roboOn first stops Update from invoking this again on following frames.
		roboOn = false;
		// Zero transparency on a final blink turns the flashing effect off.
		invincibilityEffect.transparancy = 0;
		Blinker.Blink(playerModelObject, invincibilityEffect);
		playerObject.GetComponent<PlayerPowerUp>().EndPowerUp();
		
		playerObject.GetComponent<PlayerUniqueAbilities>().AbilityRoboInvicibilityActive = false;
		
		musicController.ReturnOldMusic();
		
		gameObject.GetComponent<TakeConsumableEvent>().enabled = false;
		
		playerPowerUpEffect.GetComponent<ParticleSystem>().emissionRate = 0;
		playerPowerUpEffect.GetComponent<UVScroll>().enabled = false;

		gameObject.GetComponent<ShowMessageOnPowerupUsed>().HideMessage();
	}
}
