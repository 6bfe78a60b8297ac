using UnityEngine;

/// <summary>
/// Plays the level's music on the camera, and music that overrides it for a while.
/// </summary>
public class MusicController : MonoBehaviour
{
	public AudioClip music;

	private AudioClip oldMusic;
	private bool oldLoop;

	public void PlayMusic()
	{
		Play( music, true );
	}

	public void PlayOverridingMusic( AudioClip clip, float fadeTime, bool loop )
	{
		AudioSource source = GetComponent<AudioSource>();
		oldMusic = source.clip;
		oldLoop = source.loop;
		Play( clip, loop );
	}

	public void ReturnOldMusic()
	{
		Play( oldMusic, oldLoop );
	}

	private void Play( AudioClip clip, bool loop )
	{
		AudioSource source = GetComponent<AudioSource>();
		source.clip = clip;
		source.loop = loop;
		source.Play();
	}
}
