using UnityEngine;

/// <summary>
/// Represents a single promotion reward to be given to the player
/// </summary>
public class PromotionReward : MonoBehaviour
{
    /// <summary>
    /// The display name of the reward under the wheel after the promotion roulette spins
    /// </summary>
    public string description;

    /// <summary>
    /// The icon representing the prize to be displayed as a icon on the wheel and the segment
    /// of the wheel holding the reward
    /// </summary>
    public Texture icon;

    /// <summary>
    /// Serves as the 'base class' for a promotion reward so we know a reward can be given and can call reward here
    /// </summary>
    public virtual void Reward()
    {
    }
}
