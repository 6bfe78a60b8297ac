using UnityEngine;
using System;

/// <summary>
/// Handles movement and movement animations for the player, both in cover and in running forwards.
/// Handles status changes for entering, exiting on in cover, and handles the player running forwards readiness.
/// The player can be in 3 movement states:
/// 1) COVER;
/// 2) RUN;
/// 3) STATIC.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class PlayerMovement : MonoBehaviour
{
    /// <summary>
    /// States in which the player's chopper can be.
    /// </summary>
    public enum MovementState
    {
        /// <summary>
        /// Serialised by integer position. Add new states after Static so stored values keep their
        /// meaning.
        /// </summary>
        Cover,
        Run,
        Static
    }


    /// <summary>
    /// LayerMask for when our spherecast is in cover. This layer contains the layer that the cover collider triggers are on.
    /// </summary>
    public LayerMask coverLayer;

    /// <summary>
    /// Controls how the player slows down exponentially when entering cover.
	/// The X axis represents the play. 0 is when the player has just touched the cover object, 1 is when the hero is fully into cover.
	/// The Y axis is the normalised movement speed of the hero. 0 is stopped and 1 is running full speed.
    /// </summary>
    public AnimationCurve stopCurve;

    /// <summary>
    /// Amount of time we can stay in cover without starting cover bored idle.
    /// That may be a bit long winded, so basically, this is how long the player
    /// needs to stay still for, before it plays the "Hover Idle" animations.
    /// </summary>
    float coverBoredActivateTime;

    /// <summary>
    /// How long the cover bored animation is.
    /// </summary>
    public float coverBoredAnimationTime;

    /// <summary>
    /// Controls how the speed of the on-foot run speed.
    /// The X axis is the time, in seconds.
	/// The Y axis is the normalised movement speed of the hero.
    /// </summary>
    public AnimationCurve speedCurve;

    /// <summary>
    /// How fast the player can jump upwards in the air.
    /// </summary>
    public float jumpVelocity;

    /// <summary>
    /// Sound to play when Charlie jumps.
    /// </summary>
    public AudioClip jumpSound;

    /// <summary>
    /// The base pitch for playing the jump sound.
    /// </summary>
    public float jumpPitch;

    /// <summary>
    /// Animation(s) which should block player from jumping.
    /// </summary>
    public AnimationClip[] jumpBlockingAnimations;

    /// <summary>
    /// The sound played when the player enters cover.
    /// </summary>
    public AudioClip coverSound;

    /// <summary>
    /// This is how Charlie aims his hip-fired shots when in cover. Publically available
    /// to other components.
    /// </summary>
    public Transform charlieAimNode;

    /// <summary>
    /// Reference to an object with teh PlayerAnimation attached. Accesible by other components for
    /// animations on playing, jumping, cover entry, cover exit.
    /// This component tells them to play animations.
    /// </summary>
    public PlayerAnimation playerAnimation;

    /// <summary>
    /// The set of animations talked about above.
    /// </summary>
    public PlayerAnimationSet runAnimations;
    /// <summary>
    /// Private and not serialised, unlike runAnimations, so it is not set from the inspector.
    /// </summary>
    PlayerAnimationSet coverAnimations;

    /// <summary>
    /// Action used by other components, so that this component can change states directly without calling methods.
    /// Other components may detect when the state is changed using methods.
    /// </summary>
    public Action<MovementState> stateChanged;

    /// <summary>
    /// The animation clip name for use in BezierCurve for level spawn.
    /// </summary>
    public AnimationClip spawnCameraAnimation;

    /// <summary>
    /// A reference to FollowXYZ component to the camera, so you can communicate that you are changing states.
    /// </summary>
    FollowXYZ cameraFollow;

    /// <summary>
    /// A reference to AnimationPlayer component to the camera, so you can communicate that you are changing states.
    /// </summary>
    AnimationPlayer cameraMovement;

    public AnimationClip cameraDefaultPosition;

    float speedModifier;
    MovementState state;
    Health health;

	/// <summary>
	/// Accumulated seconds used as the X value of speedCurve.
	/// </summary>
	float runTime; // How long the player has been running, used for speed multiplier.
	float coverTime; // How long the player has been in cover for.

	/// <summary>
	/// An int rather than a bool, so it can count more than one overlapping ground contact.
	/// </summary>
	int grounded;
	bool hitCover;
	bool willJump;
	bool willRun;

	bool tempDeath;

    bool climbing;
    Cover currentCover;

	// Values used in fix for player stuttering when hitting objects in the air, in cover.
	float airTime;
	bool jumped;

    UIElementEnabler uiEnablerZone;
    float uiEnablerZoneTime;
    public float actionButtonHelpThreshold;
    bool showingUIEnablerHelp;

    bool resetCameraFromRespawn;

    bool waitingForFixedUpdateRespawn;

    void Awake()
    {
    }

    /// <summary>
    /// Reference objects and assign functions to receive events from components such as EndOfLevelTrigger: spawns and covers.
    /// </summary>
	public void Start()
	{
    }

    /// <summary>
    /// Change the player state.
    /// </summary>
    /// <param name="newState"></param>
    public void ChangeState(MovementState newState)
    {
    }
	
	void Update()
	{
    }

    void FixedUpdate()
    {
    }

    public void OnRespawn(bool replenishHealth)
    {
    }

    void OnRespawnAnimationOver()
    {
    }

    void OnSpawnEnter(Spawn.SpawnParameters spawnParameters)
    {
    }
    
    // Function for detecting when charlie exits cover.
	void OnCoverDisabled(Cover cover)
	{
    }

    // Function for detecting when charlie enters cover.
	void OnCoverEnter(Cover cover)
	{
    }

    // Function for detecting when charlie exits cover.
	void OnCoverExit(Cover cover)
	{
    }
	
    void OnSpeedModifierEnter(SpeedModifier modifier)
    {
    }

    /// <summary>
    /// When Charlie re-lands after jumping, set him to be grounded and have him fire any queued actions
    /// like takign cover at the end of the jump.
    /// </summary>
    /// <param name="ground"></param>
	void OnGroundEnter(GameObject ground)
	{
    }

    /// <summary>
    /// Called when Charlie leaves the ground.
    /// </summary>
    /// <param name="ground"></param>
	void OnGroundExit(GameObject ground)
	{
    }

    void OnChopperTriggerEnter()
    {
    }

    /// <summary>
    /// Called from player's tap observer if they tap to jump.
    /// </summary>
    public void Jump()
    {
    }

    /// <summary>
    /// START RUNNING FORWARDS
    /// Run the hero forwards into the level, tell cover controller to disabled hero from cover
    /// then adjust hero animations to default to Co-pilot-face.
    /// </summary>
    public void Run()
    {
    }

    /// <summary>
    /// Sets the player climbing state. While climbing we cannot switch to cover state and other things.
    /// </summary>
    public void SetClimbing(bool _climbing)
    {
    }

	/// <summary>
	/// When we get killed, set the bool to determine if we're grounded to false
	/// this means we can't jump after we have died
    /// Stop tracking cover because it is game over, no game to go back to.
	/// </summary>
    void OnKill(bool gameOver)
	{
    }

    public void OnUIEnablerZoneEnter(UIElementEnabler enabler)
    {
    }

    public void OnUIEnablerZoneExit(UIElementEnabler enabler)
    {
    }
}
