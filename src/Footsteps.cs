/*
 * Unity component with footstep animation clips, left and right foot times, an animation node
 * name, footstep sounds with a pitch range, and an AudioSource. It tracks visibility for the
 * PlayWhenOnScreenOnly option through OnBecameVisible and OnBecameInvisible, and it has a
 * LateUpdate hook.
 */
using System.Collections.Generic;
using UnityEngine;

public class Footsteps : MonoBehaviour
{
	public AnimationClip[] footstepAnimations;

	public float leftFootTime;

	public float rightFootTime;

	public string animationNodeName;

	public AudioClip[] footStepSounds;

	public float minPitch;

	public float maxPitch;

	public AudioSource audioSource;

	public bool PlayWhenOnScreenOnly;

	private bool visible;

	private Animation animationNode;

	/// <summary>
	/// AnimationState is the runtime per-clip state of a legacy Animation component, with time,
	/// speed and weight.
	/// </summary>
	private List<AnimationState> footStepAnimationStates;

	private void Awake()
	{
	}

	private void Start()
	{
	}

	/// <summary>
	/// Unity sends this when any renderer on the object becomes visible to any camera, including
	/// the editor scene view.
	/// </summary>
	private void OnBecameVisible()
	{
	}

	private void OnBecameInvisible()
	{
	}

	private void LateUpdate()
	{
	}
}
