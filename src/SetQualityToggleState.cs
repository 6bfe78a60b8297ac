/*
 * On enable, it turns each toggle on only when the NewQualitySettings.Quality name for its id
 * matches the name of the current quality setting, ignoring case.
 */
using UnityEngine;
using System;

public class SetQualityToggleState : MonoBehaviour {
	public UIToggle[] qualityToggles;

	void Start () {
	}
	
	void OnEnable(){
		UpdateToggleStates ();
	}
	
	void UpdateToggleStates(){
		foreach ( UIToggle toggle in qualityToggles ){
			string toggleName							= Enum.GetName( typeof( NewQualitySettings.Quality ), toggle.id );
			toggle.toggled								= toggleName.Equals( NewQualitySettings.GetQualityName( NewQualitySettings.GetCurrentQualitySetting() ), StringComparison.InvariantCultureIgnoreCase );
		}
	}
}
