using System;

namespace TSL
{
	/// <summary>
	/// Mission mini goals: how many are active, and an event raised when one is checked off.
	/// </summary>
	public class MissionGoalsManager
	{
		public static Action onCompletedMiniGoalCount;
		public static int MiniGoalCount;
	}
}
