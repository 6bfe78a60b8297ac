/*
 * Holds splash animation clips, audio, cameras and a platform list, but Start, LateUpdate and
 * Disable have empty bodies, so it drives nothing.
 */
using UnityEngine;

public class SplashScreenControl : MonoBehaviour
{
	public AnimationClip lanriVikSplashScreenAnimation;
	public AnimationClip priraRiaSplashScreenAnimation;

	private AnimationClip splashScreenAnimation;
	public AnimationClip splashScreenOffAnimation;
	public AudioListener splashAudioListener;
	
	public AudioSource audioComponent;
	public float extraSoundfadeTime;
	
	public Animation animationComponent;
	public Animation loadingAnimationComponent;

	public AnimationClip loadOff;
	
	public Camera splashCamera;
	
	public Platform[] lanriVikPlatforms;
	
	private float splashOffTime;

	private bool fading		= false;

	// Set time fade starts - also get references
	void Start()
	{
	}
	

	
	void LateUpdate()
	{
	}
	
	// Disable camera
	void Disable()
	{
	}
}
