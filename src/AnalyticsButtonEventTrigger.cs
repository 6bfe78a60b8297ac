/*
 * Sends a Button_Press analytics event, named after this GameObject, when the chosen input
 * message, down or up, reaches this object; with None selected no event is ever sent.
 */
using UnityEngine;

public class AnalyticsButtonEventTrigger : MonoBehaviour 
{
	public enum TriggerWhen
	{
		None,
		OnInputDown,
		OnInputUp,
	}
	
	public TriggerWhen eventTriggerWhen;
	
	public string eventDetail;

	private void TriggerAnalyticsEvent()
	{
		AnalyticsManager.OnEvent("Button_Press", this.name, eventDetail, "");
	}

	private void AutomaticTrigger(TriggerWhen current)
	{
		if(eventTriggerWhen == current)
		{
			TriggerAnalyticsEvent();
		}
	}
	
	public void OnInputDown(UIElementInputData inputData)
	{
		AutomaticTrigger(TriggerWhen.OnInputDown);
	}
	
	public void OnInputUp(UIElementInputData inputData)
	{
		AutomaticTrigger(TriggerWhen.OnInputUp);
	}
}
