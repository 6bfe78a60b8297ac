/*
 * Refreshes on enable, but UpdateToggleStates has an empty body, so the resolution toggles keep
 * their state.
 */
using UnityEngine;

public class SetResolutionTogglesState : MonoBehaviour
{
	public UIToggle[] resolutionToggles;

	void Start()
	{
	}
	
	void OnEnable(){
		UpdateToggleStates ();
	}
	
	void UpdateToggleStates(){
	}
}
