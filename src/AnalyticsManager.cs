using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Static entry point for analytics calls.
/// </summary>
public class AnalyticsManager : MonoBehaviour
{
	private static AnalyticsManager instance;
	private static AnalyticsImplementation analytics;
	
	// Window pausing and focus affect whether analytics services report sessions or not
	// We report a session at every app start or switch back to the app from another application
	// This may end up reporting more than one session if the play moves window or switches application several times
	
	private bool focused;
	
	void Awake()
	{
		instance = this;
#if UNITY_IPHONE
		analytics = new AnalyticsiOS();
#else
		analytics = new AnalyticsStub();
#endif
		StartSession();
	}
	
	void StartSession()
	{
		analytics.OnStartSession(Application.version);
	}
	
	public static void OnEvent(string eventName, string eventValue, string eventDetail)
	{
		OnEvent(eventName, eventValue, eventDetail, "");
	}
	
	public static void OnEvent(string eventName, string eventValue, string eventDetail, string parameter)
	{
		analytics.OnEvent(eventName, eventValue, eventDetail, parameter);
	}
	
	public static void OnPageView(string eventValue, string eventDetail, string parameter)
	{
		analytics.OnPageView(eventValue, eventDetail, parameter);
	}

	/// <summary>
	/// These static wrappers have empty bodies and send nothing.
	/// </summary>
	public static void OnEventSection(string eventName, string eventValue, string eventDetail, string eventSection)
	{
	}
	
	public static void OnEventWithCustomParameter(string eventName, string eventValue, string eventDetail, string customParameter)
	{
	}
	
	public static void OnEventWithCustomParameters(string eventName, string eventValue, string eventDetail, Dictionary<string, string> customParameters)
	{
	}

	public static void OnStoreItemEvent(string eventName, string eventValue, string eventDetail, Dictionary<string, string> customParameters)
	{
	}
	
	public static void OnPageViewWithCustomParameter(string eventValue, string eventDetail, string section)
	{
	}
	
	void OnApplicationPause(bool pause)
	{
	}
	
	void OnApplicationQuit()
	{
	}
}
