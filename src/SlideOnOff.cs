/*
 * Declares slide-on and slide-off clips, sounds, invokers and timing options, but every method
 * body is empty. Because of this, enabling it, updating it or calling any Reset method plays
 * nothing. ScoreCounter only switches its enabled flag per scene.
 */
using UnityEngine;

public class SlideOnOff : MonoBehaviour
{
	public AnimationClip slideOn;
	public AnimationClip slideOff;
	public AudioClip slideOnSound;
	public AudioClip slideOffSound;
	public bool automaticSlideOff;
	public float additionalOnTime;
	public bool forceSampleOnSlideOn;
	public bool resetOnEnable;
	public InvokerComponent slideOnInvoke;
	public InvokerComponent slideOffInvoke;
	public bool crossfadeOff;
	public bool realTime;
	private float realTimeSlideOffTimer;
	private string slideOnName;
	private string slideOffName;
	public bool ignoreDoubleSlides;

	void Awake()
	{
	}

	void Update()
	{
	}

	void OnEnable()
	{
	}

	public void ResetAtStartOfOff()
	{
	}

	public void ResetAtEndOfOff()
	{
	}

	public void ResetAtStartOfOn()
	{
	}

	public void ResetAtEndOfOn()
	{
	}

	private void ResetAt( string animationName, float normalizedTime )
	{
	}
}
