/*
 * Unity component with an impact flag and layer mask, a fuse time, a bounce sound, an explosion
 * effect and a direct-hit callout, plus OnFire, Explode and OnCollisionEnter.
 */
using UnityEngine;

public class Grenade : MonoBehaviour
{
	public bool explodeOnImpact;

	public LayerMask explodeOnImpactLayers;

	public float fuseTime;

	public AudioClip bounceSound;

	public GameObject explosionEffect;

	public GameObject directHitCallout;

	private void OnFire()
	{
	}

	private void Explode()
	{
	}

	private void OnCollisionEnter(Collision collisionInfo)
	{
	}
}
