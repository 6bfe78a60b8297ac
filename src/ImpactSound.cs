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

	/// <summary>
	/// Unity only calls OnTriggerEnter, so this name never receives trigger messages.
	/// </summary>
	private void OnTiggerEnter(Collider otherCollider)
	{
	}

	private void OnCollisionEnter(Collision collision)
	{
	}
}
