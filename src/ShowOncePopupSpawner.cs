using UnityEngine;

/// <summary>
/// Spawns a popup prefab on a chosen event such as a shot, pickup or start, with an optional shared
/// cooldown.
/// </summary>
public class ShowOncePopupSpawner : MonoBehaviour
{
	public GameObject			popupPrefab;
	public SpawnObject 			spawnObject;
	
	public enum ShowEvent
	{
		OnShot,
		OnShotInCover,
		OnShotRunning,
		PickedUp,
		LastHealthCover,
		LastHealthRunning,
		OnStart
	}
	public ShowEvent			showWhen;
	public string				parentTransformName;
	public Health.DamageType	damageType;
	public float				delay;
	public bool					showOnce;

	public bool					sharedSpawn;
	public float				sharedSpawnTimeOut;
	/// <summary>
	/// Static, so the shared spawn cooldown covers every spawner in the game.
	/// </summary>
	private static float		sharedSpawnLastTime				= 0;
	
	private PersistentShowOncePopupData showOncePopupData;
	
	private PlayerMovement playerMovement;
	// Player should get initialised prior to any spawn, so we dont need to check for null
	
	// Get a copy of the shared data, memory is static in this class so data will persist throughout the game
	public void Awake()
	{
	}
	
	// Set up the spawn object in the SpawnObject class, otherwise it exhibits its normal behaviour
	public void Start()
	{
	}
	
	public void SetPopupPrefab( GameObject prefab )
	{
	}
	
	// Set up the location we want to spawn the SpawnObject
	public void SetSpawnTransform( string parentNodeName )
	{
	}
	
	// Shoot event for spawning
	public void OnDamaged( Health.OnDamagedParameters parameters )
	{
	}
	
	// Object must trigger an OnPickup event else this event wont trigger
	public void OnPickedUp()
	{
	}
	
	// Show the spawn object
	public void ShowMe()
	{
	}
}
