/*
 * Unity component with enter and exit callbacks for both triggers and collisions, which Unity
 * raises on this object's colliders.
 */
using UnityEngine;

public class Ground : MonoBehaviour
{
	private void OnTriggerEnter(Collider otherCollider)
	{
	}

	private void OnTriggerExit(Collider otherCollider)
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
	}

	private void OnCollisionExit(Collision collision)
	{
	}
}
