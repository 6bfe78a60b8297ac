using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// PlayerGun is a data holder for any given gun in the game.
/// It also handles some of the basic application and upgrade of weapon effects.
/// </summary>
public class PlayerGun : MonoBehaviour
{
    /// <summary>
    /// A display name. Not used currently.
    /// </summary>
    public string displayName;

    /// <summary>
    /// Define weapon types used for purchases,upgrades and info messages.
    /// </summary>
    public enum WeaponType
    {
        /// <summary>
        /// These members are saved by integer position, so new weapon types go just above None
        /// rather than in the middle.
        /// </summary>
        Pistol,
        Rifle,
        Shotgun,
        AutomaticShotgun,
        Bazooka,
        MiniGun,
        Quadzooka,
        Barrel,
        Grenade,
        Uzi,
        Magnum,
        GrenadeLauncher,
        LightMachineGun,
        P90,
        PlasmaRifle,
        AutomaticGrenadeLauncher,
        Sniper,
        AutomaticSniper,
        PistolSilenced,
        RifleSilenced,
        P90Silenced,

        // The following two are for drivable weapons
        AirStrikeBomb,
        ChickenLauncher,

        /// <summary>
        /// Keep None as the last member. Unity serialises enum fields as their integer value, so
        /// inserting a member above an existing one changes what already-saved weapon types load
        /// as.
        /// </summary>
        None
    }

    /// <summary>
    /// The weaponType of this PlayerGun.
    /// </summary>
    public WeaponType weaponType;

    /// <summary>
    /// The current level of thise gun.
    /// </summary>
    public int level;

    /// <summary>
    /// This is the store item ID of this gun's store item.
    /// </summary>
    public string storeItemID;

    /// <summary>
    /// The amount of damage one bullet does.
    /// </summary>
    public float damage;

    /// <summary>
    /// TRUE if this gun is to be treated as a power weapon. Power weapons are generally shotguns.
    /// </summary>
    public bool powerWeapon;

    /// <summary>
    /// The number of rounds this gun can hold per clip before reloading.
    /// </summary>
    public int roundsPerClip;

    /// <summary>
    /// The number of clips left to have this gun shoot with.
    /// </summary>
    public int clipsLeft;

    /// <summary>
    /// The amount of time needed between shooting consecutive bullets. Imortant for trigger rates.
    /// </summary>
    public float rateOfFire;

    /// <summary>
    /// TRUE if this gun holds the mouse down to keep shooting.
    /// </summary>
    public bool automatic;

    /// <summary>
    /// Flags this gun as having infinite ammunition.
    /// </summary>
    public bool infinateAmmo;

    /// <summary>
    /// If the gun shoots in bursts this of bullets is shot in each burst before the delays.
    /// </summary>
    public int burstNumber;

    /// <summary>
    /// The amount of spread happening in each burst shot.
    /// </summary>
    public float burstSpread;

    /// <summary>
    /// How accurate the gun is. More is more spread.
    /// </summary>
    public float spread;
    /// <summary>
    /// Private and not serialised, so it starts at zero on every instance and is not set from the
    /// inspector.
    /// </summary>
    float bulletRecoil;

    /// <summary>
    /// The amount of extra recoil per bullet shot. Recoil heavilly affects accuracy.
    /// </summary>
    public float recoilPercentagePerBullet;

    /// <summary>
    /// The speed at which the gun recovers from recoil.
    /// </summary>
    public float recoilRecoverySpeed;

    /// <summary>
    /// The minimum spread value.
    /// </summary>
    public float minSpread;

    /// <summary>
    /// The amount of time between the plsyer issuing the command to reload and the gun being reloaded.
    /// </summary>
    public float reloadDelay;

    /// <summary>
    /// If TRUE, some extra time will be added onto the reload.
    /// </summary>
    public bool longReload;

    /// <summary>
    /// The radius the area in which the player auto-aims to Charlies using the SphereCast from PlayerShooting
    /// </summary>
    public float autoAimMultiplier;

    /// <summary>
    /// The additional way in which this gun mitigates auto-aim.
    /// </summary>
    public float bulletAimMultiplier;

    /// <summary>
    /// How hard the enemy gets knocked back by the bullet.
    /// </summary>
    public float bulletForce;

    /// <summary>
    /// Ignore.
    /// </summary>
    public bool canShootDangerBullets;

    /// <summary>
    /// Time the player has to wait before being able to start shooting.
    /// </summary>
    public float warmUpTime;

    /// <summary>
    /// Time the player has to wait before shooting again after shooting the gun.
    /// </summary>
    public float coolDownTime;

    /// <summary>
    /// If TRUE, the gun will reload after finish cooling down.
    /// </summary>
    public bool reloadAfterCoolDown;

    /// <summary>
    /// The object which gets visually shown in the level when the player can pick up this PlayerGun.
    /// </summary>
    public GameObject pickUp;

    /// <summary>
    /// Runtime warm-up state. It is kept separate from warmUpTime, which is the configured
    /// duration.
    /// </summary>
    float warmUp;

    /// <summary>
    /// If this gun warms up, makes sure the warm up code only happens once.
    /// </summary>
    int warmingUp;

    /// <summary>
    /// The ammo counts are StatCounters rather than plain ints. clipAmmoLeft counts rounds in the
    /// current clip and reserveAmmoLeft counts the rest.
    /// </summary>
    StatCounter reserveAmmoLeft;
    StatCounter clipAmmoLeft;

    /// <summary>
    /// fireInterval and lastFired are both runtime timing state and are never serialised.
    /// </summary>
    float fireInterval;
    float lastFired;

    /// <summary>
    /// Tracks a frame number rather than a time, so that two calls in the same frame can be told
    /// apart.
    /// </summary>
    int lastFiredFrame;
    public GameObject muzzleFlashEffect;

    public Texture screenHitTexture;
    public Material screenHitMaterial;
    public Texture charlieHitTexture;
    public Texture charlieHitHeadTexture;
    public Material charlieHitMaterial;
    /// <summary>
    /// Name of the muzzle flash locator.
    /// </summary>
    public string muzzleFlashLocatorName;

    public AudioClip fireSound;
    public AudioSource[] fireSources;

    /// <summary>
    /// How many times this gun has been fired consecutively without a break.
    /// </summary>
    int shotCount;

    /// <summary>
    /// The sound the gun makes when the player tries to shoot with 0 bullets in the current clip.
    /// </summary>
    public AudioClip emptyFireSound;

    /// <summary>
    /// The sound the gun makes when reloading.
    /// </summary>
    public AudioClip reloadSound;

    /// <summary>
    /// The audio source used to play the reload sound.
    /// </summary>
    public AudioSource reloadSource;

    public AudioSource warmUpAudio;

    public float warmUpMinPitch;
    public float warmUpMaxPitch;

    public AnimationClip warmUpAnimation;

    /// <summary>
    /// This holds the material flash animation, used for the muzzle flash
    /// </summary>
    public AnimationClip muzzleFlashLightAnimation;

    public string muzzleFlashColourVariableName;
    public Texture muzzleFlashTexture;
    public Texture muzzleFlashTextureDeluxe;
    /// <summary>
    /// The texture chosen at runtime, from either muzzleFlashTexture or muzzleFlashTextureDeluxe.
    /// </summary>
    private Texture muzzleFlashTextureRuntime;
    public string flashTextureVariableName;

    /// <summary>
    /// Cached animation names avoid reading the clip's name on every play.
    /// </summary>
    string cachedMuzzleFlashAnimationName;
    string cachedWarmUpAnimationName;

    public AudioClip bonusBulletSound;

    public Animation bonusAnimationNode;
    public AnimationClip bonusAnimationOn;
    public AnimationClip bonusAnimationOff;

    string bonusAnimationOnName;
    string bonusAnimationOffName;

    /// <summary>
    /// Holds the flash material's texture before it is swapped, so it can be put back.
    /// </summary>
    Texture originalTexture;
    Material flashMaterial;

    /// <summary>
    /// Serialised by integer as well, so add new projectile types only at the end.
    /// </summary>
    public enum ProjectileType
    {
        InstantRay,
        Ballistic,
        Bullet
    }

    bool shooting;

    public ProjectileType projectileType;
    public GameObject projectile;

    SharedParticleEmitter bulletCasingEffect;

    Transform muzzleFlashNode;
    GameObject currentMuzzleFlash;

    public GameObject bulletTracer;

    public GameObject bonusBulletTracer;

    // Used with track shots for sprays
    List<Ray> shotRays = new List<Ray>();

    void Awake()
    {
    }

    private static PlayerGun instance;

    public GameObject ballisticControllerObject;

    public SpecialAttackManager specialAttackManager;

    // The player's gun in the scene
    public static PlayerGun GetInstance()
    {
        if (instance == null)
        {
            instance = FindObjectOfType<PlayerGun>();
        }
        return instance;
    }

    /// <summary>
    /// Play the warm up animation if we have one and play the sound.
    /// </summary>
    public void WarmUp()
    {
    }

    /// <summary>
    /// Call this to put the gun on cool down
    /// </summary>
    public void CoolDown()
    {
    }

    /// <summary>
    /// Is used for reseting ammo of all guns for a new level
    /// currently gives all guns their total availible clips
    /// This is because you can now buy ammo off the store
    /// </summary>
    public void ResetGunAmmo()
    {
    }

    public void SetScreenEffects()
    {
    }

    public void Start()
    {
    }

    /// <summary>
    /// Change the material used for the flash renderer. Used to get around a 1g bug.
    /// </summary>
    /// <param name="newFlashMaterial">Material.</param>
    public void SetFlashMaterial(Material newFlashMaterial)
    {
    }

    public void Reload()
    {
    }

    public void FireEmpty(bool heroTimeActive)
    {
    }

    /// <summary>
    /// Fire the weapon in the direction of the target. Optionally flag this as being a bonus bullet so the shooting code knows where to expect the 
    /// tracer to be.
    /// </summary>
    /// <param name="bonusBullets">If set to <c>true</c> bonus bullets.</param>
    /// <param name="heroTimeActive">Is this an Hero Time shot?</param>
    public void Fire(bool bonusBullets, bool heroTimeActive)
    {
    }

    void LateUpdate()
    {
    }

    void OnDisable()
    {
    }

    public void StoppedShooting()
    {
    }
}
