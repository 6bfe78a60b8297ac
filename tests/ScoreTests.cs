/*
 * Builds StatCounter-based HUDs, score queues, accuracy and statistics objects in a scene stepped
 * frame by frame, and checks counts and HUD text after each action. ScoreCounter feeds its HUD
 * counters, ScoreOnStart adds score through the ScoreCounter, and StatisticsManager exposes
 * counters by StatID; a SaveAndReportScore object saves them so that a later manager can load
 * them.
 */
using UnityEngine;
using Xunit;

public class ScoreTests : SceneTest
{
	/// <summary>
	/// Each counter gets a TextMesh on its own object as its HUD text and is activated after its id
	/// is set.
	/// </summary>
	static StatCounter Counter(string name, StatisticsManager.StatID id = StatisticsManager.StatID.None)
	{
		GameObject go = Inactive(name);
		StatCounter counter = go.AddComponent<StatCounter>();
		counter.statID = id;
		counter.hudElement = go.AddComponent<TextMesh>();
		go.SetActive(true);
		return counter;
	}

	/// <summary>
	/// ResetScore runs after activation so that every test starts from zero on all three HUD
	/// counters.
	/// </summary>
	ScoreCounter Score(out StatCounter hud)
	{
		GameObject go = Inactive("Score");
		ScoreCounter score = go.AddComponent<ScoreCounter>();
		score.scoreCounter = hud = Counter("ScoreHud");
		score.accuracyCounter = Counter("Accuracy");
		score.hudDisplayScoreCounter = Counter("HudDisplay");
		score.slideOnOff = go.AddComponent<SlideOnOff>();
		go.SetActive(true);
		score.ResetScore();
		return score;
	}

	[Fact]
	public void ADelayedScoreLandsOnTheHudAfterItsDelay()
	{
		ScoreCounter score = Score(out StatCounter hud);
		// A 50-point score is queued at 0.1 s and a 20+5 score at 0.5 s. Three steps are too few
		// for the first to land, and seven are enough for the 50.
		score.QueueDelayedScore(50, 0.1f);
		score.QueueDelayedScore(new ScoreValues { values = { 20, 5 } }, 0.5f);
		EngineLoop.Step(3);
		Assert.Equal(0, hud.Count);
		EngineLoop.Step(4);
		Assert.Equal(50, hud.Count);
		Assert.Equal("50", hud.hudElement.text);

		// Forcing the queue changes nothing at once; the queued 25 lands on the next step, for 75
		// in total.
		score.ForceScoreQueued();
		Assert.Equal(50, hud.Count);
		EngineLoop.Step();
		Assert.Equal(75, hud.Count);

		// Immediate score updates the count at once, but the display counter's text catches up
		// only after a step.
		score.AddScoreImmediate(5);
		Assert.Equal(80, hud.Count);
		EngineLoop.Step();
		Assert.Equal("80", score.hudDisplayScoreCounter.hudElement.text);
	}

	[Fact]
	public void TheBootLevelHidesTheScoreSlide()
	{
		GameObject app = Inactive("App");
		app.AddComponent<AppInfo>().levelManifest = new LevelManifest { levelNames = new[] { "Boot", "StartWebCheck", "Jungle" } };
		app.SetActive(true);
		ScoreCounter score = Score(out StatCounter hud);
		// The counter is made to reset on level load and pushed to 10 so the load below can be
		// seen to zero it. All three objects are kept across loads.
		hud.resetOnLevelLoad = true;
		hud.AddCount(10);
		Object.DontDestroyOnLoad(app);
		Object.DontDestroyOnLoad(score);
		Object.DontDestroyOnLoad(hud);

		// Level 0 ("Boot") is expected to disable the slide, while level 2 ("Jungle") enables it.
		EngineLoop.LoadLevel(0);
		Assert.False(score.slideOnOff.enabled);
		Assert.Equal(0, hud.Count);
		EngineLoop.LoadLevel(2);
		Assert.True(score.slideOnOff.enabled);
	}

	[Fact]
	public void CountersStepSetAndGoInfinite()
	{
		StatCounter counter = Counter("Kills");
		counter.Increment();
		counter.Increment();
		counter.Decrement();
		Assert.Equal(1, counter.Count);
		counter.SetCount(7);
		Assert.Equal("7", counter.hudElement.text);
		// This setter changes the count but leaves the text at "7".
		counter.SetCountIgnoreText(9);
		Assert.Equal(9, counter.Count);
		Assert.Equal("7", counter.hudElement.text);

		// Once infinite, Current stays at +infinity even when Count is set.
		counter.Infinity = true;
		Assert.True(double.IsPositiveInfinity(counter.Current));
		counter.Count = 3;
		Assert.True(double.IsPositiveInfinity(counter.Current));

		GameObject go = Inactive("Time");
		StatCounterFloat time = go.AddComponent<StatCounterFloat>();
		time.hudElement = go.AddComponent<TextMesh>();
		go.SetActive(true);
		time.Value = 2.5f;
		time.Increment();
		Assert.Equal("3.5", time.hudElement.text);
	}

	[Fact]
	public void ScoreOnStartScoresAtStartOnPickUpAndWhenCalled()
	{
		ScoreCounter score = Score(out StatCounter hud);
		// The default trigger scores at start, so after two steps only its 10 points are counted.
		ScoreOnStart atStart = Inactive("Coin").AddComponent<ScoreOnStart>();
		atStart.scoreAddition = 10;
		atStart.gameObject.SetActive(true);
		ScoreOnStart pickUp = Inactive("Crate").AddComponent<ScoreOnStart>();
		pickUp.scoreAddition = 100;
		pickUp.scoreWhen = ScoreOnStart.ScoreWhen.OnPickedup;
		pickUp.gameObject.SetActive(true);
		ScoreOnStart custom = Inactive("Bonus").AddComponent<ScoreOnStart>();
		custom.scoreAddition = 1000;
		custom.scoreWhen = ScoreOnStart.ScoreWhen.Custom;
		custom.gameObject.SetActive(true);
		EngineLoop.Step(2);
		Assert.Equal(10, hud.Count);

		// The pick-up message and the direct call add 100 and 1000, which land after one step.
		pickUp.SendMessage("OnPickedUp");
		custom.Score();
		EngineLoop.Step();
		Assert.Equal(1110, hud.Count);
	}

	[Fact]
	public void OneHitInTwoShotsIsHalfAccuracyAndNoShotsIsNone()
	{
		GameObject go = Inactive("Accuracy");
		AccuracyCounter accuracy = go.AddComponent<AccuracyCounter>();
		accuracy.totalShots = Counter("Shots");
		accuracy.totalHits = Counter("Hits");
		accuracy.accuracy = Counter("Ratio");
		go.SetActive(true);

		// A hit with no shots reads 0. One hit over two shots reads 0.5.
		accuracy.AddHit();
		Assert.Equal(0f, accuracy.accuracy.Current);
		accuracy.AddShot();
		accuracy.AddShot();
		Assert.Equal(0.5f, accuracy.accuracy.Current);

		// Three hits over two shots read 1.5. With the flag set before a third shot, the ratio
		// reads 1, that is three hits over three shots.
		accuracy.AddHit();
		accuracy.AddHit();
		Assert.Equal(1.5f, accuracy.accuracy.Current);
		accuracy.enableOver100PercentAccuracy = true;
		accuracy.AddShot();
		Assert.Equal(1f, accuracy.accuracy.Current);
	}

	StatisticsManager Statistics(int rankXP, int hits)
	{
		GameObject go = Inactive("Statistics");
		StatisticsManager statistics = go.AddComponent<StatisticsManager>();
		statistics.stats = new[] { Counter("RankXP", StatisticsManager.StatID.RankXP), Counter("Hits", StatisticsManager.StatID.TotalHits) };
		go.SetActive(true);
		// One step runs before GetStat is used, and the counts are set only after it.
		EngineLoop.Step();
		StatisticsManager.GetStat(StatisticsManager.StatID.RankXP).SetCount(rankXP);
		StatisticsManager.GetStat(StatisticsManager.StatID.TotalHits).SetCount(hits);
		return statistics;
	}

	[Fact]
	public void SavedStatsAreLoadedByTheNextStatisticsManager()
	{
		// 16777216 is 2^24, and the incremented 16777217 cannot be held exactly by a float, so the
		// load below fails if the value passes through a float on the way.
		Statistics(16777216, 34);
		StatisticsManager.GetStat(StatisticsManager.StatID.RankXP).Increment();
		GameObject report = Inactive("Report");
		report.AddComponent<SaveAndReportScore>();
		report.SetActive(true);
		EngineLoop.Step();

		EngineLoop.Clear();
		Statistics(0, 0);
		StatisticsManager fresh = Object.FindObjectOfType<StatisticsManager>();
		fresh.Load(null, null, false);
		Assert.Equal(16777217, StatisticsManager.GetStat(StatisticsManager.StatID.RankXP).Count);
		Assert.Equal(34, StatisticsManager.GetStat(StatisticsManager.StatID.TotalHits).Count);
		// BodyCount was never listed in stats, so no counter is returned for it.
		Assert.Null(StatisticsManager.GetStat(StatisticsManager.StatID.BodyCount));
	}
}
