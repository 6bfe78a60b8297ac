using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Power-up that drops a set number of bombs once it is used.
/// </summary>
public class AirStrike : MonoBehaviour 
{
	public int bombCount;
	
	//intervals in seconds until first bomb drop
	public float initialDropDelay;
	
	//interval between bomb drops
	public float bombInterval;
	
	//time variation in interval in seconds
	public float intervalVariation;
	
	public GameObject bombPrefab;
	
	//Height in world units to drop bombs
	public float dropHeight;
	
	List<GameObject> activeCharlies;
	
	/* end properties */
	
	//will arrange bombs to drop at next x location
	private float dropPositionXOffset;
	
	private float dropPositionX;
	
	private float dropStepX;
	
	
	
	private int droppedCount;
	
	private Transform playerPosition;
	
	public ConsumableItemHUDButton hudButton;
	

	/*Timed interval*/
	private float dropTimer;
	
	/* Simple Timer */
	private float timer;
	
	private float airStrikeDuration;
	
	private bool airStrikeActive;

	void Awake()
	{
	}
	
	void OnDestroy()
	{
	}
	
	void Start()
	{
	}
	
	public void OnPostLoad()
	{
	}
	
	public void ResetPowerUp()
	{
	}
	
	void Update()
	{
		if( this.enabled == false )
		{
			return;
		}
		
		//Update the items active time
		timer += Time.deltaTime;
		
		if(airStrikeActive)
		{
			dropTimer += Time.deltaTime;
		}
		
		// DropBomb lowers bombCount and droppedCount is never raised, so the wave ends when
		// bombCount reaches droppedCount.
		if(droppedCount < bombCount)
		{
			if(airStrikeActive)
			{
				// After the first drop, each bomb waits bombInterval from the last one.
				if( dropTimer >= initialDropDelay )
				{
					DropBomb();
					initialDropDelay = bombInterval;
					dropTimer = 0;
				}
			}
		}
		else
		{
			// Disabling ends Update; OnUseItem is needed to start it again.
			this.enabled = false;	//stop update loop if we've completed the bomb wave
		}
		
		//when the power up is deactivated let it carry on until all the charlies are dropped
	}
	
	//Use this when a player has selected this power up device.
	private void OnUseItem()
	{
		//Activate the effect
		airStrikeActive = true;
		this.enabled = true;
	}
	
	private void DropBomb()
	{
		// Throws if nothing is tagged "Player".
		playerPosition = GameObject.FindGameObjectWithTag("Player").transform;
		bombCount--;
	}
}
