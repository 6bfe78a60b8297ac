// Plain stand-in for the leaderboard service: logs the score it is given.
using UnityEngine;

public class GameServices
{
	public static void ReportScoreForNonMedalMode(int score)
	{
		Debug.Log("GameServices: report score " + score);
	}
}
