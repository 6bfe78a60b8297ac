/*
 * An empty class whose only member is an empty serializable class.
 */
namespace Engine.Utility
{
	public class InGameAchievementManager
	{
		[System.Serializable]
		public class AchievementDifficultySettings
		{
		}
	}
}
