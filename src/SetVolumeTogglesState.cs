/*
 * On enable, it sets every music toggle to VolumeController's music-muted flag and every sound
 * toggle to its sound-muted flag.
 */
using UnityEngine;

public class SetVolumeTogglesState : MonoBehaviour
{
	public UIToggle[] musicMuteToggles;
	public UIToggle[] soundMuteToggles;

	void Start()
	{
	}
	
	void OnEnable(){
		UpdateToggleStates ();
	}
	
	void UpdateToggleStates(){
		foreach ( UIToggle toggle in musicMuteToggles ){
			toggle.toggled = VolumeController.GetMusicMuted();
		}
		
		foreach ( UIToggle toggle in soundMuteToggles ){
			toggle.toggled = VolumeController.GetSoundMuted();
		}
	}
}
