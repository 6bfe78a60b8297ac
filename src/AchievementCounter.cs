/*
 * Shows a completed/total count in a TextMesh for one achievement category and type. Start
 * computes both numbers once and writes the text. While the component is enabled, each
 * completed-mini-goal event from MissionGoalsManager adds one to the completed count and rewrites
 * the text, leaving the total unchanged.
 */
using UnityEngine;
using TSL;

public class AchievementCounter : MonoBehaviour
{
	public InGameAchievement.AchievementCategory displayCategory;
	public InGameAchievement.AchievementType displayType;

	public bool countActiveMiniGoals;

	public TextMesh text;

	private int completedCount;
	private int totalCount;

	private void Start()
	{
		SetValues();
		SetText();
	}

	private void OnEnable()
	{
		MissionGoalsManager.onCompletedMiniGoalCount += OnMiniGoalCheckedOff;
	}

	private void OnDisable()
	{
		MissionGoalsManager.onCompletedMiniGoalCount -= OnMiniGoalCheckedOff;
	}

	private void SetValues()
	{
		completedCount = InGameAchievement.CountCompleted(displayCategory, displayType);

		if (countActiveMiniGoals == true)
		{
			// The total is the completed count plus MissionGoalsManager.MiniGoalCount, so 3
			// completed and a count of 2 shows 3/5.
			totalCount = completedCount + MissionGoalsManager.MiniGoalCount;
		}
		else
		{
			totalCount = InGameAchievement.CountNonHidden(displayCategory, displayType);
		}
	}

	private void SetText()
	{
		text.text = string.Format("{0}/{1}", completedCount, totalCount);
	}

	public void OnMiniGoalCheckedOff()
	{
		completedCount++;
		SetText();
	}
}
