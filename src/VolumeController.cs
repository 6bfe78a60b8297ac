/*
 * Reads the two saved mute flags from PlayerPrefs: only a stored 1 means muted, and a missing key
 * reads as 0.
 */
using UnityEngine;

/// <summary>
/// The saved mute settings.
/// </summary>
public class VolumeController
{
	public static bool GetMusicMuted()
	{
		return PlayerPrefs.GetInt( PlayerPrefsKeys.MUTE_MUSIC, 0 ) == 1;
	}

	public static bool GetSoundMuted()
	{
		return PlayerPrefs.GetInt( PlayerPrefsKeys.MUTE_ALL_SOUND, 0 ) == 1;
	}
}
