/*
 * Holds a speed modifier, but all four contact handlers are empty, so it changes nothing on
 * contact.
 */
using UnityEngine;

public class SpeedModifier : MonoBehaviour
{
	public float speedModifier;

	void OnTriggerEnter(Collider otherCollider)
	{
	}
	
	void OnTriggerExit(Collider otherCollider)
	{
	}
	
	void OnCollisionEnter( Collision collision ){
	}

	void OnCollisionExit( Collision collision ){
	}
}
