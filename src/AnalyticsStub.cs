/*
 * Implements the analytics interface with empty methods. AnalyticsManager creates it on non-iOS
 * builds, so every call is accepted and discarded: session start, idle and resume, session end,
 * page views, plain, sectioned and dictionary events, and store item events.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnalyticsStub : AnalyticsImplementation
{
	public AnalyticsStub()
	{
		
	}
	
	// The stub implementation is empty, it doesn't do anything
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
	
	public void OnPageView(string eventValue, string eventDetail, string parameter)
	{
	
	}
	
	public void OnEvent(string eventName, string eventValue, string eventDetail, string parameter)
	{
	
	}
	
	public void OnEventSection(string eventName, string eventValue, string eventDetail, string section)
	{
	
	}
	
	public void OnEvent(string eventName, string eventValue, string eventDetail, Dictionary<string, string> parameters)
	{
	
	}

	public void OnStoreItemEvent(string eventName, string eventValue, string eventDetail, Dictionary<string, string> parameters)
	{
		
	}
}
