using UnityEngine;

//This component is used to supplement basic playback of animations for UI purposes
public class AnimationPlayer : MonoBehaviour 
{
	
	public Animation animationNode;
	
	public bool addClips;
	
	public bool sampleOnAwake;
	
	//the animation that was last playe
	public AnimationClip defaultLastPlayed;
	
	private AnimationClip lastPlayed;
	
	// Use this for initialization
	void Awake () 
	{
		if(sampleOnAwake)
		{
			// Needs defaultLastPlayed to be set when sampleOnAwake is on.
			defaultLastPlayed.SampleAnimation(gameObject, 0);
		}
	}
	
	public void PlayAnimation(AnimationClip clip)
	{
		animationNode.Play(clip.name);
		lastPlayed = clip;
	}
	
	public void SetNormalizedTime(AnimationClip clip, float normalizedTime)
	{
		animationNode[clip.name].normalizedTime = normalizedTime;
	}
	
	public void CrossFadeAnimation(AnimationClip clip, float fadeLength)
	{
		animationNode.CrossFade(clip.name, fadeLength);
		lastPlayed = clip;
	}

	public void QueueAnimation(AnimationClip clip)
	{
		// PlayNow starts the clip right away instead of waiting for the current one to finish.
		animationNode.PlayQueued(clip.name, QueueMode.PlayNow);
		lastPlayed = clip;
	}
	
	public void StopAnimation(AnimationClip clip)
	{
		animationNode.Stop(clip.name);
	}

	public void StopAnimations()
	{
		animationNode.Stop();
	}
	
	//Sample the last played animation to avoid a normalizedTime of 0
	//We need to call this to avoid the animation being repeated on enable
	public void Sample()
	{
		// Samples the final frame so that enabling again shows the end pose rather than replaying
		// from the start.
		if(lastPlayed != null)
		{
			lastPlayed.SampleAnimation(gameObject , lastPlayed.length );		//Sample the last frame
		}
		else
		{
			defaultLastPlayed.SampleAnimation(gameObject , defaultLastPlayed.length );		//Sample the last frame
		}
	}
}
