using UnityEngine;

/// <summary>
/// A simple script to let call a recycler for this object after a sound, animation, emitter or timeout
/// played back.
/// This helps you recycle things that knew when they're done, jeez.
/// You will need to setup exactly what you want to wait for in the editor.
/// </summary>
public class RecycleAfter : MonoBehaviour
{
	/// <summary>
	/// Longest waits for every enabled trigger to finish. Shortest recycles after the first one
	/// finishes.
	/// </summary>
	public enum RecycleWhen
	{
		Longest,
		Shortest,
	}
	
	public RecycleWhen recycleWhen;
	public bool onEmitEnergyEnd;
	public bool onSoundEnd;
	public bool onAnimationEnd;
	public bool onTimeout;
	
	public float timeout;
	
	public Animation animationComponent;
	public AudioSource audioSource;
	public ParticleEmitter emitter; 
	
	/// <summary>
	/// Decides whether this object is returned to a pool or simply disabled.
	/// </summary>
	public bool pooled;
	
	float delay;

	AnimationState[] animationStates;

	void Awake()
    {
    }

    void OnEndOfLevelAutoPool()
    {
    }

    /// <summary>
    /// Determines whether to wait for the longest or shortest of the checked activities to finish before recycling.
    /// </summary>
    void CalculateDelay()
	{
	}
	

	// Resets at the start of a level, in case a level is restarted and we need to recycle
	// Almost like a kind of object pooling
	void Start()
	{
	}

	/// <summary>
	/// Calls the instructed recycling script, or simply disables the gameobject
	/// </summary>
	void Recycle()
	{
	}
}
