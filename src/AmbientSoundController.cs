/*
 * Keeps one ambient sound player alive across scene loads and swaps its clip. The first instance
 * becomes the static instance and survives loads, and later copies destroy their own GameObject.
 * Playback changes only after Activated is set true. The clip is then restarted only when nextClip
 * is set and differs from the playing clip. Update lowers the volume to zero during FadeOut,
 * switches the clip, then raises the volume back to the stored level during FadeIn.
 */
using UnityEngine;

public class AmbientSoundController : MonoBehaviour 
{

	private float volume;
	
	public float fadeSpeed;
	
	private AudioClip nextClip;
	
	private bool activated;
	
	private enum FadeState
	{
		None,
		FadeOut,
		FadeIn,
	}
	
	private PersistantLevelDataManager levelDataManager;
	
	private FadeState fadeState;
	
	private LevelData currentLevelData;
	
	private static AmbientSoundController ambientSoundControllerInstance;
	
	//flag to stop ambientsoundcontroller from playing too early
	public bool Activated
	{
		set { activated = value; }
	}
	
	void Awake()
	{
		if(ambientSoundControllerInstance == null)
		{
			ambientSoundControllerInstance = this;
		}
		else
		{
			Object.Destroy(this.gameObject);
		}
		
		
		DontDestroyOnLoad(this.gameObject);
	}
	
	private void OniPodPlaybackStateChanged(bool iPodPlaying)
	{
	}
	
	private void PlayAmbientSound()
	{
		if(activated == false) 
		{
			return;
		}
		
		if(nextClip != null && nextClip != audio.clip)
		{

			audio.Stop();
			
			audio.clip = nextClip;
			
			audio.Play();
		}
	}
	
	/// <summary>
	/// A level load cancels any fade in progress, leaving the volume where it stopped, and switches
	/// the clip at once.
	/// </summary>
	void OnLevelWasLoaded(int levelIndex)
	{
		//Stop the volume change
		fadeState = FadeState.None;

		PlayAmbientSound();
	}
	
	void Update()
	{
		if(fadeState == FadeState.FadeOut)
		{
			audio.volume -= fadeSpeed * Time.deltaTime;
			
			if(audio.volume <= 0.0f)
			{
				audio.volume = 0.0f;
				
				PlayAmbientSound();
				
				fadeState = FadeState.FadeIn;
			}
			
		}
		else if(fadeState == FadeState.FadeIn)
		{
			audio.volume += fadeSpeed * Time.deltaTime;
			
			if(audio.volume >= volume)
			{
				audio.volume = volume;
				
				fadeState = FadeState.None;
			}
		}
	}
}
