/*
 * Unity component, also run in edit mode, for one achievement or mini-goal: its id, category,
 * difficulty, type, completion rule, count limit, modes and piggyback links, plus runtime state,
 * counter and collected values. Each instance joins a static list in Awake and leaves it in
 * OnDestroy. The static counting methods filter that list by category and type, with All matching
 * any value. Write and Read take a BinaryWriter and a BinaryReader by ref.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Engine.Utility;


[ExecuteInEditMode]
public class InGameAchievement : MonoBehaviour
{
	/// <summary>
	/// Each of these string constants has its own name as its value.
	/// </summary>
	private const string ID_ACHIEVEMENT_ID = "ID_ACHIEVEMENT_ID";
	private const string ID_STATE = "ID_STATE";
	private const string ID_COUNTER = "ID_COUNTER";
	private const string ID_COLLECTED = "ID_COLLECTED";
	private const string ID_ACHIEVEMENT_END = "ID_ACHIEVEMENT_END";
	private int randomOrderIndex;
	public AchievementDifficulty difficulty;
	public AchievementCategory category;
	public string achievementID;
	/// <summary>
	/// References to other InGameAchievement components, set in the inspector.
	/// </summary>
	public InGameAchievement[] piggybackAchievements;
	public int miniGoalOrder;
	public string displayTitle;
	public string description;
	public AchievementType achievementType;
	public AchievementState defaultState;
	private int xpGain;
	private int coins;
	private Material iconMaterial;
	
	
	private Material greyIconMaterial;
	private Texture iconTexture;
	private Texture backgroundTexture;
	private Texture greyIconTexture;

	public CompletionType completionType;

	public int countLimit;
	public bool submitOnlineProgress;

	public GameModes[] specificMode;
	/// <summary>
	/// Private and not serialized, so Awake is where it takes its starting value.
	/// </summary>
	private AchievementState state;
	private float counter;
	/// <summary>
	/// Holds float values, like counter.
	/// </summary>
	private List<float> collected;
	private bool dirty;
	public bool coinsJustAwarded;
	private bool debugSave = false;
	private bool hasBeenReported;
	/// <summary>
	/// Write-only: there is no getter for hasBeenReported.
	/// </summary>
	public bool HasBeenReported
	{
		set
		{
		}
	}

	private void OnEditorGUI()
	{
	}

	private bool switcher;
	private static Dictionary<string, int> cd;
	private static bool debugAchievement = false;

    /// <summary>
    /// Matches treats All as a wildcard, so a query with All accepts every category.
    /// </summary>
    public enum AchievementCategory {
        Weapon,
        GameMode,
        Armory,
        Objective,
        All
    }

    public enum AchievementDifficulty {
        Gold,
        Silver,
        Bronze
    }

    /// <summary>
    /// CountNonHidden counts Active and Complete alike, and only Complete counts for
    /// CountCompleted.
    /// </summary>
    public enum AchievementState {
        Dormant,
        Active,
        Complete
    }

    /// <summary>
    /// As with the category enum, All in a query accepts every type.
    /// </summary>
    public enum AchievementType {
        MiniGoal,
        BigAchievement,
        All
    }

    /// <summary>
    /// Enum values are numbered from 0 in declaration order, so inserting a value in the middle
    /// renumbers every later one wherever they are handled as integers.
    /// </summary>
    public enum CompletionType {
        OnceOff,
        Counter,
        CollectionUnique,
        UnderLimit,
        OverLimit,
        LifeCounter,
        LevelCounter,
        ChainLimit,
        OverLimitRecordProgress,
        CounterNoProgress,
        CollectionUniqueNoProgress,
        CollectionConsecutive,
        DamageCounter,
        LevelCollectionUnique,
        CollectionConsecutiveRecordProgress,
        DamageCounterRecordProgress

    }

	public void CoinsAwarded()
	{
	}

	public void SetSettings(InGameAchievementManager.AchievementDifficultySettings newSettings)
	{
	}

	private void InitialiseCollectedList()
	{
	}

	/// <summary>
	/// ExecuteInEditMode makes Unity call Awake in the editor too, so instances in an edited scene
	/// also join the list.
	/// </summary>
	private void Awake()
	{
		// Without this, the private state would start as Dormant, the enum's first value, whatever
		// defaultState says in the inspector.
		state = defaultState;
		// Keeps the list free of duplicates, so each instance is counted at most once; Contains
		// scans the list linearly.
		if (!achievements.Contains(this))
		{
			achievements.Add(this);
		}
	}

	private void OnDestroy()
	{
		// List.Remove deletes the first match and returns false without throwing when the instance
		// is absent.
		achievements.Remove(this);
	}

	//The achievements of the game, as they wake
	private static List<InGameAchievement> achievements = new List<InGameAchievement>();

	/// <summary>
	/// On each axis, All in the query accepts anything; otherwise the achievement's own value must
	/// be equal. Example: an achievement with category Weapon and type MiniGoal matches (Weapon,
	/// All) and (All, MiniGoal) but not (Armory, All).
	/// </summary>
	private static bool Matches(InGameAchievement achievement, AchievementCategory category, AchievementType type)
	{
		return (category == AchievementCategory.All || achievement.category == category)
			&& (type == AchievementType.All || achievement.achievementType == type);
	}

	public static int CountCompleted(AchievementCategory category, AchievementType type)
	{
		// Example: three Weapon mini-goals, one Complete and two Active, give 1 for (Weapon,
		// MiniGoal).
		return achievements.FindAll(a => Matches(a, category, type) && a.state == AchievementState.Complete).Count;
	}

	//A dormant achievement is hidden: it is not yet in play
	public static int CountNonHidden(AchievementCategory category, AchievementType type)
	{
		// Same filter, but counts anything not Dormant; the three-goal example above gives 3, and
		// adding a fourth Dormant goal still gives 3.
		return achievements.FindAll(a => Matches(a, category, type) && a.state != AchievementState.Dormant).Count;
	}

	/// <summary>
	/// Takes two flags, one for big achievements and one for mini-goals; a separate overload takes
	/// a CompletionType.
	/// </summary>
	public void Reset(bool bigAchievements, bool miniGoal)
	{
	}

	public void Deactivate(bool includingCompleted)
	{
	}

	public void Activate()
	{
	}

	public void Reset(CompletionType type)
	{
	}

	public void SetProgress(float completion, bool completed)
	{
	}

	public void DeleteSaveData(string playerID, string deviceID,  bool playerIDAuthenticated)
	{
	}

	/// <summary>
	/// ref lets the method replace the caller's writer variable itself, not only write through it.
	/// </summary>
	public void Write(ref BinaryWriter writer)
	{
	}

	/// <summary>
	/// Static, so the instance to fill is passed explicitly together with the reader and a merge
	/// flag.
	/// </summary>
	public static void Read(InGameAchievement achievement, ref BinaryReader reader, bool mergeLoad)
	{
	}
}
