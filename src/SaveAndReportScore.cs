using UnityEngine;

/// <summary>
/// Saves immediately and reports RankXP as the score for modes without medals.
/// </summary>
public class SaveAndReportScore : MonoBehaviour
{
	private StatCounter scoreCounter;
	private StatCounter accuracyCounter;
	
	// Get references to our counters, save the device data and report the users score & accuracy
	public void Start()
	{
		scoreCounter = StatisticsManager.GetStat(StatisticsManager.StatID.RankXP);
		accuracyCounter = StatisticsManager.GetStat(StatisticsManager.StatID.TotalHits);
		
		SaveAndReportScoreForNonMedalModes();
	}

	// Score counter counts to the height achieved, so we can safely report on that
	public void SaveAndReportScoreForNonMedalModes()
	{
		// If attempting to post highscore check we have HUD data, log it and post highscores
		if (scoreCounter != null)
		{
			// The save comes before the report so the stored data already holds the score being
			// sent.
			SaveGameManager.SaveImmediate();
			GameServices.ReportScoreForNonMedalMode(scoreCounter.Count);
		}
	}
}
