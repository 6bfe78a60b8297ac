using UnityEngine;

/// <summary>
/// Animated rank and progress bar. Handles all animations relating to leveling up and increasing XP.
/// For example, it might handle promotional rewards as well.
/// </summary>
public class RankXPBar : MonoBehaviour 
{
    /// <summary>
    /// If this Rank XP is to listen to events relating to the Promotion Popup, attach it to this variable.
    /// </summary>
	public PromotionPopup promotionPopup;
	public RewardRoulette rewardRoulette;

	public Animation darkenAnimationNode;
	public AnimationClip darkenAnimation;
	public AnimationClip lightenAnimation;
	
	string darkenAnimationName;
	string lightenAnimationName;

	float rankProgressDisplayed;
	float rankProgressTarget;

	public float fillRate;
	public AnimationClip fillAnimation;
	
	string fillAnimationName;

	public AnimationClip stillAnimation;
	
	string stillAnimationName;

	public AnimationClip shakeAnimation;
	
	string shakeAnimationName;
	
	/// <summary>
	/// Static, so the rank shown carries over between bar instances and scenes.
	/// </summary>
	static int rankDisplayed;
	int rankTarget;
	
	/// <summary>
	/// Static event. Subscribers must remove themselves when destroyed.
	/// </summary>
	public static System.Action<int> onRankedUp = null;
	
	public TextMesh rankNameDisplay;
	
	public AnimationClip promotionAnimation;
		
	public GameObject promotionEffect;
	public Transform promotionEffectSpawn;

	public SharedParticleEmitter sharedEmitter;
	
	float inverseFillRate;

    public Transform	particleAnimationHack;
	
	void Awake()
	{
	}
	
	void OnDestroy()
	{
    }

    void OnEnable()
    {
    }

    void Initialise()
    {
    }

    void LateUpdate()
	{
    }

    public void OnXPChanged()
    {
    }

    public void OnXPLoaded()
    {
    }
}
