/*
 * Unity component with rescue listeners, a free animation, rescued and killed message objects, a
 * freed sound with a delay, objects to hide and show, particle and disable-at-end flags, and
 * private animation, emitter and dead fields. Its entry points are spawn, rescue, kill with a
 * gameOver flag, a freed-sound step and deactivation.
 */
using UnityEngine;

public class HostageFree : MonoBehaviour
{
	/// <summary>
	/// An array of GameObjects, fixed in size once set in the inspector.
	/// </summary>
	public GameObject[] hostageRescuedListeners;

	public AnimationClip freeAnimation;

	public GameObject rescuedAwardMessage;

	public GameObject killedMessage;

	public AudioClip freedSound;

	public float freedSoundDelay;

	public Transform volumeHack;

	public GameObject hideObject;

	public GameObject showObject;

	public bool enableParticles;

	public bool disableAtAnimationEnd;

	private CharlieAnimation charlieAnimation;

	private Animation animationNode;

	private SharedParticleEmitter sharedParticleEmitter;

	private bool dead;

	private void OnSpawn()
	{
	}

	public void Awake()
	{
	}

	private void PlayFreedSound()
	{
	}

	public void Rescued()
	{
	}

	private void DeactivateMe()
	{
	}

	private void OnKill(bool gameOver)
	{
	}
}
