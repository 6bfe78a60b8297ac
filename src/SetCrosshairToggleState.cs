/*
 * On enable, it turns each toggle on only when the CrosshairSetting.CrosshairType name for its id
 * matches the current crosshair type, ignoring case.
 */
using UnityEngine;
using System;

public class SetCrosshairToggleState : MonoBehaviour {
	public UIToggle[] crosshairToggles;

	void Start () {
	}
	
	void OnEnable(){
		UpdateToggleStates ();
	}
	
	void UpdateToggleStates(){
		foreach ( UIToggle toggle in crosshairToggles ){
			string toggleName							= Enum.GetName( typeof( CrosshairSetting.CrosshairType ), toggle.id );
			toggle.toggled								= toggleName.Equals( CrosshairSetting.crosshairType.ToString(), StringComparison.InvariantCultureIgnoreCase );
		}
	}
}
