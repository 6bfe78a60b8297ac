/*
 * Sends an analytics event, a page view, or both, named after this GameObject, when a chosen
 * lifecycle, menu transition, input or store message arrives. Each message handler passes its own
 * TriggerWhen value to AutomaticTrigger. AutomaticTrigger fires the event when that value matches
 * eventTriggerWhen and the page view when it matches pageViewTriggerWhen, so one message can fire
 * both.
 */
using UnityEngine;

public class AnalyticsEventTrigger : MonoBehaviour
{
	public enum TriggerWhen
	{
		None,
		OnStart,
		OnEnable,
		OnMenuTransitionOn,
		OnMenuTransitionOff,
		OnInputDown,
		OnInputUp,
		OnStoreItemPurchased,
		OnStoreItemSelected,
	}
	
	public TriggerWhen eventTriggerWhen;
	public TriggerWhen pageViewTriggerWhen;

	public string eventName;
	string eventValue;

	public string eventDetail;

	public string customParameter1;			//if customParameter = the same as the eventValue, then its auto populated by the current activity tracked
											//The one exception to this is that if trackGamePhase
	
	public bool trackGamePhase;
	public bool trackEquippedItems;
	
	public void TriggerAnalyticsEvent()
	{
		eventValue = this.name;
		
		string newParameter1 = customParameter1;
		// A parameter of exactly "Track Game Phase" is swapped for the current game phase string;
		// any other text is sent as typed.
		if(customParameter1 == "Track Game Phase")
		{
			newParameter1 = AnalyticsGamePhase.GetCurrentPhaseString();
		}
		
		// When trackEquippedItems is set, the equipped helmet and kevlar string replaces whatever
		// parameter was chosen above, including the game phase.
		if(trackEquippedItems)
		{
			newParameter1 = Equipment.GetEquippedHelmetKevlarString();
		}
		
		AnalyticsManager.OnEvent(eventName, eventValue, eventDetail, newParameter1);
	}

	public void TriggerAnalyticsPageView()
	{
		AnalyticsManager.OnPageView(this.name, eventDetail, "None");
	}
	
	/// <summary>
	/// Both checks run independently, so the event goes out before the page view when the two
	/// triggers are set to the same message.
	/// </summary>
	private void AutomaticTrigger(TriggerWhen current)
	{
		if(eventTriggerWhen == current)
		{
			TriggerAnalyticsEvent();
		}

		if(pageViewTriggerWhen == current)
		{
			TriggerAnalyticsPageView();
		}
	}
	
	void Start()
	{
		AutomaticTrigger(TriggerWhen.OnStart);
	}
	
	void OnEnable()
	{
		AutomaticTrigger(TriggerWhen.OnEnable);
	}
	
	void OnTransitionOn(UIMenuManager.TransitionType transitionType)
	{
		AutomaticTrigger(TriggerWhen.OnMenuTransitionOn);
	}
	
	void OnTransitionOff(UIMenuManager.TransitionType transitionType)
	{
		AutomaticTrigger(TriggerWhen.OnMenuTransitionOff);
	}
	
	public void OnInputDown(UIElementInputData inputData)
	{
		AutomaticTrigger(TriggerWhen.OnInputDown);
	}
	
	public void OnInputUp(UIElementInputData inputData)
	{
		AutomaticTrigger(TriggerWhen.OnInputUp);
	}

	public void OnStoreItemPurchased(StoreItem storeItem)
	{
		AutomaticTrigger(TriggerWhen.OnStoreItemPurchased);
	}

	public void OnStoreItemSelected(StoreItem storeItem)
	{
		AutomaticTrigger(TriggerWhen.OnStoreItemSelected);
	}
}
