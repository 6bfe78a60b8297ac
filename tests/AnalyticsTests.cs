/*
 * Tests that switch on analytics and achievement-counter components, send them messages or call
 * their static hooks, and compare what they report with exact strings. RecordingAnalytics replaces
 * the analytics back end by joining each call's arguments with single spaces, and the constructor
 * writes it by reflection into AnalyticsManager's private static analytics field. Objects come
 * from Inactive and are switched on only after their fields are set.
 */
using System.Collections.Generic;
using UnityEngine;
using TSL;
using Xunit;

/// <summary>
/// An empty argument shows up as a doubled or trailing space, as in "Open Map  ".
/// </summary>
public class RecordingAnalytics : AnalyticsImplementation
{
	public readonly List<string> sent = new List<string>();

	public void OnStartSession(string applicationID) { sent.Add("session"); }
	public void OnPageView(string eventValue, string eventDetail, string parameter) { sent.Add("page " + eventValue + " " + eventDetail + " " + parameter); }
	public void OnEvent(string eventName, string eventValue, string eventDetail, string parameter) { sent.Add(eventName + " " + eventValue + " " + eventDetail + " " + parameter); }
}

public class AnalyticsTests : SceneTest
{
	readonly RecordingAnalytics analytics = new RecordingAnalytics();

	public AnalyticsTests()
	{
		new GameObject("Analytics").AddComponent<AnalyticsManager>();
		// Set after AddComponent, so it replaces anything the manager stored in this field while
		// being added.
		typeof(AnalyticsManager).GetField("analytics", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, analytics);
	}

	[Fact]
	public void AButtonPressReachesTheAnalyticsWithItsNameAndDetail()
	{
		GameObject button = Inactive("PlayButton");
		AnalyticsButtonEventTrigger trigger = button.AddComponent<AnalyticsButtonEventTrigger>();
		trigger.eventTriggerWhen = AnalyticsButtonEventTrigger.TriggerWhen.OnInputDown;
		trigger.eventDetail = "MainMenu";
		button.SetActive(true);

		// Sent first, and it must add nothing, because the trigger fires on input down.
		button.SendMessage("OnInputUp", new UIElementInputData());
		button.SendMessage("OnInputDown", new UIElementInputData());
		Assert.Equal(new[] { "Button_Press PlayButton MainMenu " }, analytics.sent);
	}

	[Fact]
	public void TheGamePhaseIsTheParameterUnlessEquippedItemsAreTracked()
	{
		GameObject go = Inactive("Shop");
		AnalyticsEventTrigger trigger = go.AddComponent<AnalyticsEventTrigger>();
		trigger.eventTriggerWhen = AnalyticsEventTrigger.TriggerWhen.OnStart;
		trigger.pageViewTriggerWhen = AnalyticsEventTrigger.TriggerWhen.OnStart;
		trigger.eventName = "Visit";
		trigger.eventDetail = "Store";
		trigger.customParameter1 = "Track Game Phase";
		go.SetActive(true);
		AnalyticsGamePhase.SetNewPhaseStatic(AnalyticsGamePhase.GamePhase.Pause_Screens);
		// The OnStart trigger sends on this frame, after the phase was set, so the event carries
		// Pause_Screens while the page view keeps None.
		EngineLoop.Step();
		Assert.Equal(new[] { "Visit Shop Store Pause_Screens", "page Shop Store None" }, analytics.sent);

		analytics.sent.Clear();
		trigger.trackEquippedItems = true;
		go.AddComponent<AnalyticsGamePhase>().SetNewPhase(AnalyticsGamePhase.GamePhase.On_Mission);
		// The trigger is still set to OnStart, so this message must record nothing.
		go.SendMessage("OnStoreItemSelected", new StoreItem());
		trigger.eventTriggerWhen = AnalyticsEventTrigger.TriggerWhen.OnStoreItemSelected;
		// Now it fires once, with None_None in place of the On_Mission phase, and sends no page
		// view.
		go.SendMessage("OnStoreItemSelected", new StoreItem());
		Assert.Equal(new[] { "Visit Shop Store None_None" }, analytics.sent);
	}

	[Fact]
	public void AnEnableTriggerSendsEachTimeItsObjectIsEnabled()
	{
		GameObject go = Inactive("Map");
		AnalyticsEventTrigger trigger = go.AddComponent<AnalyticsEventTrigger>();
		trigger.eventTriggerWhen = AnalyticsEventTrigger.TriggerWhen.OnEnable;
		trigger.pageViewTriggerWhen = AnalyticsEventTrigger.TriggerWhen.OnEnable;
		trigger.eventName = "Open";
		// Each enable sends an event and a page view, and disabling sends nothing.
		go.SetActive(true);
		go.SetActive(false);
		go.SetActive(true);
		Assert.Equal(new[] { "Open Map  ", "page Map  None", "Open Map  ", "page Map  None" }, analytics.sent);
	}

	[Fact]
	public void AMissionEventIsNumberedFromItsLevelConfigAndALevelWithoutOneSendsNothing()
	{
		GameObject go = Inactive("Config");
		go.AddComponent<ConfigLevelManager>().levels = new[] { null, new ConfigLevelData { map = 2, level = 3, nameID = "Jungle" } };
		go.SetActive(true);

		// Index 1 (map 2, level 3) should report as Mission_24 with its nameID. The null entry at
		// index 0 and index 5, which lies past the array, send nothing.
		AnalyticsHelper.ReportMissionEvent(1, AnalyticsHelper.Condition.Accomplished);
		AnalyticsHelper.ReportMissionEvent(0, AnalyticsHelper.Condition.Start);
		AnalyticsHelper.ReportMissionEvent(5, AnalyticsHelper.Condition.Start);
		Assert.Equal(new[] { "Mission_24 Accomplished Jungle " }, analytics.sent);
	}
}

public class AchievementCounterTests : SceneTest
{
	static void Achievement(InGameAchievement.AchievementState state, InGameAchievement.AchievementType type = InGameAchievement.AchievementType.MiniGoal)
	{
		GameObject go = Inactive("Achievement");
		InGameAchievement achievement = go.AddComponent<InGameAchievement>();
		achievement.category = InGameAchievement.AchievementCategory.Objective;
		achievement.achievementType = type;
		achievement.defaultState = state;
		go.SetActive(true);
	}

	/// <summary>
	/// A counter for mini goals of every category that writes to its own TextMesh, with one frame
	/// stepped before it is returned.
	/// </summary>
	static AchievementCounter Counter(bool countActiveMiniGoals)
	{
		GameObject go = Inactive("Counter");
		AchievementCounter counter = go.AddComponent<AchievementCounter>();
		counter.displayCategory = InGameAchievement.AchievementCategory.All;
		counter.displayType = InGameAchievement.AchievementType.MiniGoal;
		counter.countActiveMiniGoals = countActiveMiniGoals;
		counter.text = go.AddComponent<TextMesh>();
		go.SetActive(true);
		EngineLoop.Step();
		return counter;
	}

	[Fact]
	public void TheCounterShowsCompletedOverTotalAndCountsEachGoalCheckedOff()
	{
		for (int i = 0; i < 3; i++) Achievement(InGameAchievement.AchievementState.Complete);
		Achievement(InGameAchievement.AchievementState.Complete, InGameAchievement.AchievementType.BigAchievement);
		MissionGoalsManager.MiniGoalCount = 2;
		AchievementCounter counter = Counter(true);
		// Three complete mini goals over three plus a MiniGoalCount of 2 gives 3/5. The complete
		// BigAchievement is of another type and counts in neither number.
		Assert.Equal("3/5", counter.text.text);

		MissionGoalsManager.onCompletedMiniGoalCount();
		Assert.Equal("4/5", counter.text.text);
		counter.gameObject.SetActive(false);
		// Disabling the counter must leave the static callback null again.
		Assert.Null(MissionGoalsManager.onCompletedMiniGoalCount);
	}

	[Fact]
	public void WithoutActiveGoalsTheTotalIsTheAchievementsNotHidden()
	{
		Achievement(InGameAchievement.AchievementState.Complete);
		Achievement(InGameAchievement.AchievementState.Active);
		Achievement(InGameAchievement.AchievementState.Dormant);
		// One Complete over two: one of the three achievements is left out of the total.
		Assert.Equal("1/2", Counter(false).text.text);
	}
}
