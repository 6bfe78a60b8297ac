/*
 * Unity component with a crash landing position, clip and time, a rotor Animation with its stop
 * clip, and private position and rotation follow components, plus an OnKill method taking a
 * gameOver flag.
 */
using UnityEngine;

public class FinalBossBodyDeath : MonoBehaviour
{
	public Transform crashLandingPosition;

	public AnimationClip crashLandingAnimation;

	public Animation rotorAnimationNode;

	public AnimationClip rotorStopAnimation;

	public float crashLandingTime;

	private FollowXYZ followPosition;

	private FollowRotationXYZ followRotation;

	private void Awake()
	{
	}

	private void OnKill(bool gameOver)
	{
	}
}
