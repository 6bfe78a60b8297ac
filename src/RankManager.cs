using UnityEngine;

/// <summary>
/// This class is useful for getting and setting the players current XP (experience).
/// </summary>
public class RankManager : MonoBehaviour
{
	/// <summary>
	/// A collection of keys for the current player's XP along the levels of the game.
	/// </summary>
	public float[] rankXPThresholds;

	/// <summary>
	/// Names for the different ranks, correlating from first element [0] to last.
	/// </summary>
	public string[] rankDisplayNames;

    /// <summary>
    /// Used as a default texture to bind to the UI if your gameplay is going to be limited to PC and Mac online, to avoid a crash.
    /// </summary>
	public Texture defaultTexture;	

	/// <summary>
	/// Used to load and recalculate, as well as set the XP of the current player, which you can then configure to level them up to.
	/// </summary>
	StatCounter	currentXP;
	
	/// <summary>
	/// Set an XP value that can be accessed blindly without needing to fall back on the stat counter.
	/// </summary>
	static int cachedXP;

    /// <summary>
    /// Got an Action to update listener over the update of the current player XP.
    /// </summary>
	public static System.Action onXPLoaded;

    /// <summary>
    /// Static events outlive scenes. Listeners must unsubscribe when destroyed or they will be
    /// called after destruction.
    /// </summary>
    public static System.Action onXPChanged;

    public static void AddXP(int newXP)
    {
    }

	public void OnAchievementDataLoaded()
	{
    }
	
	/// <summary>
	/// A static reference to the single RankManager. It is cleared on destroy so that no stale
	/// reference remains.
	/// </summary>
	static RankManager instance = null;
	
	void Awake()
	{
    }
	
	void OnDestroy()
	{
    }
}
