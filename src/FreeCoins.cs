using UnityEngine;

/// <summary>
/// The class which provides the free coins for a promotion
/// </summary>
public class FreeCoins : PromotionReward
{
    /// <summary>
    /// The amount of coins to be granted as a reward
    /// </summary>
    public int freeCoins;

    /// <summary>
    /// Grants the new rewards to the user
    /// </summary>
    public override void Reward()
    {
    }
}
