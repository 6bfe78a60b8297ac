using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// When shooting is enabled press button to shoot forwards and to left and right
/// Show cross hire where we are shooting depending on whether press left or right
/// </summary>
public class PlayerShooting : MonoBehaviour
{
    /// <summary>
    /// The cam. Used to determine where the player's mouse is in worldspace.
    /// </summary>
    public Camera cam;

    /// <summary>
	/// LayerMask that sphereAll and sphereCast use to determine what objects the bullets may collide with.
    /// </summary>
    public LayerMask playerShootableLayers;

    /// <summary>
    /// The charlie layers that the aim helper beam may cast against
    /// </summary>
    public LayerMask charlieLayers;

    /// <summary>
    /// The charlie layers that the aim helper beam may cast against when no autoaim is allowed.
    /// </summary>
    public LayerMask noAutoAimCharlieLayers;

    /// <summary>
    /// LayerMask for when our spherecast is in cover. This layer contains the layer that the danger bullets are on.
    /// </summary>
    public LayerMask dangerBulletLayers;

    /// <summary>
    /// How big the sphere size of the primary bullet should be.
    /// </summary>
    public float bulletRadiusCharlie;

    /// <summary>
    /// Derived from bulletRadiusCharlie for the current platform. Read this value rather than the
    /// raw field when casting.
    /// </summary>
    private float platformCorrectedBulletRadius;

    /// <summary>
    /// Per-platform scale factors for the auto-aim radius.
    /// </summary>
    public float autoAimRadiusIPadModifier;
    public float autoAimRadiusPCModifier;

    public float secondaryBulletRadiusCharlie;
    public float bulletForce;
    public float upForce;
    /// <summary>
    /// In seconds. While this runs after a jump, shooting is refused.
    /// </summary>
    public float jumpBlockTime; // How long after jumping should we not allow the player to shoot

    public GameObject startingGun;

    public bool useStartingGun;

    public GameObject defaultGun;

    /// <summary>
    /// The animation time in seconds it takes to start shooting a gun when tapping on charlie.
    /// </summary>
    public float aimTime;

    public bool autoReload;

    public bool overrideAimTimeWithAnimationLength;

    /// <summary>
    /// The attach node name on charlies hand of the chainsaw etc.
    /// </summary>
    public string gunAttachNodeName;

    /// <summary>
    /// The name in the charlie model of the muzzle flash renderer.
    /// </summary>
    public string muzzleFlashMaterialRendererName;

    public string infoMessageReloadText;
    public string infoMessageOutOfAmmoText;

    public bool activated;

    /// <summary>
    /// How much more spread the player's chopper generally has according to difficulty.
    /// </summary>
    public float spreadFactor;

    /// <summary>
    /// The speed at which recoil builds up. Should take between being full and being done.
    /// </summary>
    public AnimationClip recoilDetailAnimation;

    /// <summary>
    /// The animation node used to build up and then remove recoil.
    /// </summary>
    public Animation recoilAnimationNode;

    /// <summary>
    /// This is the non-pitch rotation animation, basically for side ways to side ways.
    /// Will get it's targets from charlies aiming by a transform by the player imputasysmics component.
    /// Once we get the target from targeting, we will attempt over time to get to the rotation of the target.
    /// </summary>
    public AnimationClip aimRotationAnimation;

    /// <summary>
    /// This is the pitch rotation animation for upwards and downwards pitch ONLY.
    /// The same goals are held here as with aimRotationAnimation. We use a seperate animation so we can maintain more control
    /// over the animations, like playing them forwards and backwards, why I need two animations to operate in tandem.
    /// </summary>
    public AnimationClip aimRotationPitchAnimation;

    public BulletTracerAnchor bulletTracerAnchor;

    public AnimationClip[] blockingAnimation;

    float pitchTarget;
    float yawTarget;

    float pitchVelocity;
    float yawVelocity;

    public float aimBlendTime;

    /// <summary>
    /// jumpingPenalty can stay set after jumping has ended, until the block time runs out.
    /// </summary>
    bool jumpingPenalty; // Are we jumping? Also not allowing the player to shoot for small amount of time
    bool jumping; // Are we jumping?
    int sprayID;

    InfoMessage infoMessage;

    Renderer muzzleFlashMaterialRenderer;

    Transform gunAttachNode;

    bool reloading;

    ComboCounter comboCounter;
    AccuracyCounter accuracyCounter;
    PCCustomCursor pcCursor;

    PlayerGun currentGun;
    Health health;

    bool pauseReload;

    bool initialised;

    AnimationState aimRecoilAnimationState;
    AnimationState aimRotationPitchAnimationState;

    public PlayerAnimation playerAnimation;

    public bool bonusBulletsActive;

    /// <summary>
    /// Additional spread in hero time.
    /// </summary>
    public float heroTimeSpreadFactor;

    /// <summary>
    /// A struct, so assigning or passing a RayPair copies both rays.
    /// </summary>
    public struct RayPair
    {
        public Ray aimRay;
        public Ray shotRay;

        public RayPair(Ray aimRay, Ray shotRay)
        {
            this.aimRay = aimRay;
            this.shotRay = shotRay;
        }
    }

    bool heroTimeActive;
    float spread;

    private GameObject screenHitEffect;

    PlayerMovement playerMovement;

    GameObject currentGunPrefab;

    /// <summary>
    /// Lists kept as fields so they can be reused across shots rather than allocated each time.
    /// </summary>
    List<RaycastHit> charlieHitsList;
    List<RaycastHit> rayHitsList;

    Transform GunAttachNode {set{}}

    /// <summary>
    /// Toggle whether or not the player gets bonus bullets.
    /// </summary>
    public void ActivateBonusBullets()
    {
    }

    void StartBonusBulletEffects()
    {
    }

    /// <summary>
    /// Toggle whether or not the player gets bonus bullets.
    /// </summary>
    public void DeactivateBonusBullets()
    {
    }

    public void ActivateHeroTime()
    {
    }

    public void DeactivateHeroTime()
    {
    }

    /// <summary>
    /// When activated, the player is capable of shooting.
    /// </summary>
    /// <param name="activated">If set to <c>true</c> activated.</param>
    public void SetActivated(bool activated)
    {
    }

    /// <summary>
    /// Render object of charlies weapon invisible, you may need to do this at the start of a level where charlie doesn't have any guns character.
    /// </summary>
    public void HideGun()
    {
    }

    /// <summary>
    /// Turns on charlies weapn so he has a gun to shoot with.
    /// </summary>
    public void ShowGun()
    {
    }

    /// <summary>
    /// Instantiates a new gun model, removes the models that might be attached to the hand. Sets player gun to brand new gun.
    /// </summary>
    /// <param name="newGun">New gun.</param>
    public void InitialiseGun(GameObject newGun)
    {
    }

    void Awake()
    {
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// Called when to start looking for what gun the player starts the level with.
    /// </summary>
	public void OnPostLoad()
    {
    }

    /// <summary>
    /// Initialise the recoil and aiming animation states.
    /// Called when the gun state is first set.
    /// </summary>
    public void Initialise()
    {
    }

    /// <summary>
    /// Shoots a ray in InstantRay mode.
    /// </summary>
    public void ShootInstantRay(RaycastHit hitInfo, Ray ray, Shootable shootable, int shotCount, GameObject bulletTracer, float damage, float weaponForce, PlayerGun.WeaponType weaponType, Vector3 origin, GameObject screenHitEffect, Vector3 screenHitPosition, float timeSinceShot, bool autoPickupCoins, bool jumped, bool bonusShot, out bool wasAccurate)
    {
        // Out parameters must be assigned before the method returns, so wasAccurate defaults to
        // false.
        wasAccurate = false;
    }

    /// <summary>
    /// Shoots a ray in Instant Ballistic mode.
    /// A ballistic does not have a set target. Rather it has a velocity. It uses some simple expected math
    /// to predict how to have the target at a destination within a certain amount of time.
    /// </summary>
    void ShootInstantBallistic(RaycastHit hitInfo, Shootable shootable, GameObject bulletTracer, PlayerGun.WeaponType weaponType, Vector3 origin)
    {
    }

    /// <summary>
    /// Shoots a ballistic object.
    /// A ballistic does not have a set target. Rather it has a velocity. It uses some simple expected math
    /// to predict how to have the target at a destination within a certain amount of time.
    /// </summary>
    void ShootBallistic(Vector3 ballisticTarget, Shootable shootable)
    {
    }

    /// <summary>
    /// Shoots a Bullet object.
    /// bullets have one target rigid boy position but the dynamican be changed as the bullet is flying through the air.
    /// (like an bullet)
    /// </summary>
    void ShootBullet(Vector3 ballisticTarget, Shootable shootable)
    {
    }

    /// <summary>
    /// Gets a list of objects intersected by the ray, the distance to the closest object and the position of another ray projected from a different viewpoint.
    /// </summary>
    public void GetRayHitsList(ref List<RaycastHit> rayHitsList, ref float bestGuessDistance, Ray ray, float length, float autoAimRadius, float spread, bool powerWeapon)
    {
    }

    /// <summary>
    /// Fire this instance.
    /// </summary>
    private void Fire()
    {
    }

    /// <summary>
    /// Shoots the rays. Decides whether to shoot bonus bullets, play effects.
    /// </summary>
    /// <param name="aimRay">Aim ray.</param>
    void ShootRays(Ray aimRay)
    {
    }

    /// <summary>
    /// Some players hate the UI to be there.
    /// </summary>
    private void Start()
    {
    }

    void OnBlockingAnimationStart()
    {
    }

    void OnBlockingAnimationEnd()
    {
    }

    void AimOver()
    {
    }

    void AutoReload()
    {
    }

    /// <summary>
    /// Animates to aiming rotation towards location.
    /// </summary>
    /// <param name="aimAtScreenLocation">Aim at screen location.</param>
    void Aim(Vector3 aimAtScreenLocation)
    {
    }

    /// <summary>
    /// Stop shooting, ok?
    /// </summary>
    /// <param name="gameOver">Game Over = done with all spawns/level?</param>
    void OnKill(bool gameOver)
    {
    }

    /// <summary>
    /// Called when the player respawns
    /// </summary>
    /// <param name="replenishHealth"></param>
    public void OnRespawn(bool replenishHealth)
    {
    }

    void OnRespawnAnimationOver()
    {
    }

    void Update()
    {
    }

    void OnDisable()
    {
    }

    void OnJump()
    {
    }

    void JumpPenaltyOver()
    {
    }

    void OnGrounded()
    {
    }

    void OnEnable()
    {
    }

    void OnEquippedPrefabChanged(Equipment equipment)
    {
    }
}
