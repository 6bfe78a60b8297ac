/// <summary>
/// An analytics service that AnalyticsManager hands events to.
/// </summary>
public interface AnalyticsImplementation
{
	void OnStartSession(string applicationID);
	void OnPageView(string eventValue, string eventDetail, string parameter);
	void OnEvent(string eventName, string eventValue, string eventDetail, string parameter);
}
