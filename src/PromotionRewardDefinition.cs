using UnityEngine;

/// <summary>
/// Represents an individual reward within the promotion which will be distributed and named to the player if certain conditions are met
/// </summary>
[ExecuteInEditMode]
public class PromotionRewardDefinition : MonoBehaviour
{
    /// <summary>
    /// The name to be displayed to the user if this reward is selected
    /// </summary>
    public PromotionReward reward;

    /// <summary>
    /// The amount of rewards that are to be distributed when this reward is selected
    /// </summary>
    public int rewardCount;

    /// <summary>
    /// Percentage chance of this reward being selected from the overall promotion
    /// </summary>
    public float percentageChance;

    /// <summary>
    /// How likely this reward is likely to be selected in it's group if it has a duplicate
    /// if the two rewards with the same name and group can be selected as one
    /// </summary>
    public float groupChance;

    /// <summary>
    /// Working out how many times the reward is entered in the overall promotion within the promotion 'pool'
    /// </summary>
    public int totalRewardCount;

    /// <summary>
    /// How many items in group, used to work out relative chances via groupChance
    /// </summary>
    public int groupRewardCount;
}
