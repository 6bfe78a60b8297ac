/*
 * Keeps music controller and sound references with an initialised flag, but Initialise and
 * PlayMenuMusic have empty bodies.
 */
using UnityEngine;

public class StartScreenMusic : MonoBehaviour
{
	public AudioClip menuMusic;
	private MusicController musicController;
	private PlaySound playSound;
	private bool initialised = false;
	
	private void Initialise()
	{
	}

	// Play background music
	public void PlayMenuMusic()
	{
	}
}
