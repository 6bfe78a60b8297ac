using UnityEngine;

/// <summary>
/// Spawns an object on start, timeout, death, collision, trigger, custom event or shot, with
/// count and interval control.
/// </summary>
public partial class SpawnObject : MonoBehaviour
{
	public GameObject spawnObject;
	public float delay;
	public Transform spawnTransform;
	public bool useRotation=true;
	public bool parentToSpawnNode;
	public Rigidbody rigidbodyNode;

	public bool preserveMomentium;

	public bool spawnOnce=false;
	private bool spawnedOnce;
	public bool dontCollideWithSpawner;
	
	public enum SpawnOn
	{
		Start,
		Timeout,
		Death,
		Collision,
		Trigger,
		DeathTimeout,
		CustomEvent,
		OnShot
	}
	
	public int count=1;
	public float interval;
	
	[Header( "Set useRealtimeDelta of interval [interval used exclusively for custom waypoint message spawns. Mainly rockets, smoke - to ignore slowTimeZones to make physics/AI run as normal.]" )]
	public bool useRealtimeDelta;

	private bool killTriggered;
	
	public SpawnOn spawnOn;
	
	protected int spawnedCount=0;

	private float spawnNext;

	// Set up spawned object if necessary
	public void Awake()
	{
		// Start-mode spawning runs in Awake, before other components' Start.
		if ( spawnOn == SpawnOn.Start )
			OnKill(false);
	}

	// Set the first count for all methods other than timeout, death and deathTimeout, which have their own count methods
	void Start()
	{
	}
	
	private void OnShot( Shootable.OnShotParameters shotParameters ){
		if ( spawnOn != SpawnOn.OnShot ){
			return;
		}
	}

	// Update is called once per frame
	public virtual void Update()
	{
		// Wait for the pending timed spawn before scheduling the next one
		if ( IsInvoking( "TimeOutSpawn" ) ){
			return;
		}
		
		if(spawnOn == SpawnOn.Timeout) {
			
			// Spawn timeout ensures timeoutTimer gets set before first spawn
			if(spawnedCount==0) {
				Invoke("TimeOutSpawn", delay);
			} else {
				// Timeout mode checks no count, so it keeps spawning every interval.
				Invoke("TimeOutSpawn", interval);
			}
			
		} else if (spawnOn == SpawnOn.DeathTimeout) {
			
			// Spawn timeout ensures timeoutTimer gets set before first spawn
			if(killTriggered) {
				// Death-timeout spawning waits for killTriggered, then stops once spawnedCount
				// reaches count.
				if(spawnedCount==0) Invoke("TimeOutSpawn", delay);
				else if(spawnedCount<count) {
					Invoke("TimeOutSpawn", interval);
				}
			}
		}
	}

	// If the objects collider is not set to a trigger, this acts as a collision event dependant on isTrigger
	void OnCollisionEnter(){
		if( spawnOn == SpawnOn.Collision) OnKill(false);
	}
	
	// This event is triggered when a trigger that is asigned as a parent of this triggers.. Still 100% reliable, but will work
	void OnTriggerEnter(){
		if( spawnOn == SpawnOn.Trigger) OnKill(false);
	}

	// Spawn on death, and undo killtriggered on the next frame
	private void OnKill(bool gameOver)
	{
		// A game over spawns nothing on death
		if(!gameOver || spawnOn != SpawnOn.Death && spawnOn != SpawnOn.DeathTimeout) {
			killTriggered = true;
			OnSpawn();
			// killTriggered is cleared 0.1 s later, so death-timeout spawning must start within
			// that window.
			Invoke("UndoKillTriggered", 0.1f);
		}
	}

	// Spawn particles after timeout/delay
	private void TimeOutSpawn()
	{ 
		OnSpawn();
	}
}
