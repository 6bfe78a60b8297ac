/*
 * Is the analytics implementation that AnalyticsManager creates on iOS builds. Every method, from
 * session start through page views, events and store item events, has an empty body, so calls
 * return without sending anything.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnalyticsiOS : AnalyticsImplementation
{	
	public AnalyticsiOS()
	{

	}
	
	public void OnStartSession(string applicationID)
	{
	}
	
	public void OnIdle()
	{
	}
	
	public void OnResume()
	{
	}
	
	public void OnEndSession()
	{
	}
	
	public void OnPageView(string eventValue, string eventDetail, string section)
	{
	}
	
	public void OnEventSection(string eventName, string eventValue, string eventDetail, string eventSection)
	{
	}
	
	public void OnEvent(string eventName, string eventValue, string eventDetail, string parameter)
	{
	}
	
	public void OnEvent(string eventName, string eventValue, string eventDetail, Dictionary<string, string> parameters)
	{
	}

	public void OnStoreItemEvent(string eventName, string eventValue, string eventDetail, Dictionary<string, string> parameters)
	{
	}
}
