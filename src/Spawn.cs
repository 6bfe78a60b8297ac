/*
 * Works as a checkpoint that calls Spawn.Trigger with its location and flags. An Instant
 * checkpoint fires in Awake and destroys itself, but only when store menu data exists. A DropOff
 * checkpoint fires on contact, through either its trigger or its collider.
 */
using UnityEngine;
using IxdeTix;

public partial class Spawn : MonoBehaviour
{
	[System.Serializable]
	public class SpawnParameters 
	{
		public Transform spawnLocation;

		public bool usePlayerPosition;
		public bool resetCameraY;

		public CheckpointType checkpointType;

		public AnimationClip dayNightLightingAnimation;
	}

	void Awake()
	{
		// Without store menu data, an Instant checkpoint stays in the scene and never fires, since
		// the contact handlers react only to DropOff.
		if( Store.GetMenuStorePersistentData() != null ) {
			if ( spawnParameters.checkpointType == CheckpointType.Instant ){
				Spawn.Trigger(spawnParameters.spawnLocation, spawnParameters.usePlayerPosition, spawnParameters.resetCameraY);
				// Removing the object after the instant trigger keeps it from acting again.
				Destroy( gameObject );
				
				return;
			}
		}
	}
	
	public SpawnParameters spawnParameters;

	public enum CheckpointType{
		None,
		DropOff,
		Instant
	}

	void OnTriggerEnter( Collider otherCollider ){
		// Only a moving body drops off; a collider without a rigidbody does not.
		if ( spawnParameters.checkpointType == CheckpointType.DropOff && otherCollider.attachedRigidbody != null && otherCollider.attachedRigidbody.isKinematic == false ){
			Spawn.Trigger(spawnParameters.spawnLocation, spawnParameters.usePlayerPosition, spawnParameters.resetCameraY);
		}
	}
	
	void OnTriggerExit( Collider otherCollider ){
	}
	
	void OnCollisionEnter( Collision collision ){
		// Unlike the trigger path, a collision fires for any body, whether or not it is kinematic.
		if ( spawnParameters.checkpointType == CheckpointType.DropOff ){
			Spawn.Trigger(spawnParameters.spawnLocation, spawnParameters.usePlayerPosition, spawnParameters.resetCameraY);
		}
	}
	
	void OnCollisionExit( Collision collision ){
	}
}
