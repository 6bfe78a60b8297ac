/*
 * Each time the menu is enabled, it turns each toggle on only when the FXAA.FXAAType name for the
 * toggle's id matches the main camera's FXAA onOff setting, ignoring case.
 */
using UnityEngine;
using System;

public class SetAAToggleState : MonoBehaviour {
	public UIToggle[] AAToggles;

	void Start () {
	}
	
	void OnEnable(){
		UpdateToggleStates ();
		Debug.Log("SetAAToggleState::OnEnable - Update Toggle States");
	}
	
	void UpdateToggleStates(){
		Debug.Log("SetAAToggleState::UpdateToggleStates - " + Camera.main.GetComponent<FXAA>().onOff);

		foreach ( UIToggle toggle in AAToggles ){
			// An id outside the enum makes GetName return null, and the Equals call on the next
			// line then throws.
			string toggleName							= Enum.GetName( typeof( FXAA.FXAAType ), toggle.id );
			toggle.toggled								= toggleName.Equals( Camera.main.GetComponent<FXAA>().onOff.ToString(), StringComparison.InvariantCultureIgnoreCase );
			Debug.Log(" - Toggle states - " + toggleName + " - " + toggle.toggled);
		}
	}
}
