/*
 * Unity component with min and max impact forces for volume, a clip and an AudioSource, plus
 * trigger and collision enter callbacks and a PlaySound method taking a float volume.
 */
using UnityEngine;

public class ImpactSound : MonoBehaviour
{
	public float minVolumeImpactForce;

	public float maxVolumeImpactForce;

	public AudioClip impactSound;

	public AudioSource audioNode;

	private void Start()
	{
	}

	private void PlaySound(float volume)
	{
	}

	private void OnTriggerEnter(Collider otherCollider)
	{
	}

	/// <summary>
	/// A Collision carries relativeVelocity and impulse, while a trigger enter passes only the
	/// other Collider, which has no force data.
	/// </summary>
	private void OnCollisionEnter(Collision collision)
	{
	}
}
