using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// It is the primary part of the game which let's a player obtained promotion rewards
/// by spinning a wheel to win the rewards
/// </summary>
[ExecuteInEditMode]
public class RewardRoulette : MonoBehaviour
{
    /// <summary>
    /// The class represents one option on the promotion roulette wheel
    /// and definies how likely it is to be selected and what rewards are
    /// to be given to the player if that reward is selected
    /// </summary>
    [Serializable]
    public class RewardDefinition
    {
        /// <summary>
        /// The amount of rewards that are to be distributed when this reward is selected
        /// </summary>
        public int rewardCount;

        /// <summary>
        /// The name to be displayed to the user if this reward is selected
        /// </summary>
        public PromotionReward reward;
    }

    public SlideOnOff slideOnOff;

    public AnimationClip spinAnimation;

    public AnimationClip rewardAnimation;

    public AudioClip promotionRewardSound;

    public SharedParticleEmitter emitOnce;

    public AudioClip promotionCycleSound;

    /// <summary>
    /// The number of icon changes shown during one spin.
    /// </summary>
    public int promotionRewardCycleCount;
    
    float promotionRewardCycleSpeedStart;
    float promotionRewardCycleSpeedEnd;

    public Renderer icon;

    public TextMesh rewardText;

    public UIElement spinAgainButton;

    public UIElement doneButton;

    /// <summary>
    /// The list of rewards that may be given as each reward can be give multiple times during the promotion
    /// so we use this list to represent how many times a single reward is in the promotion and create that number of generic promotion rewards
    /// then randomly give one of them to the user
    /// </summary>
    List<PromotionReward> rewards;

    public string spinAgainStoreItemID;

    public string coinsStoreItemID;

    /// <summary>
    /// Static, so the value is shared by every roulette and outlives scene loads.
    /// </summary>
    static bool chosen = false;
    
    /// <summary>
    /// Static, like chosen, so it persists until it is reset explicitly.
    /// </summary>
    static bool playing = false;

    /// <summary>
    /// The text showing the spin again offer
    /// </summary>
    public TextMesh spinAgainText;

    /// <summary>
    /// totalRewardCount and updateRewards are inspector values. They are used while the class runs
    /// in edit mode.
    /// </summary>
    public int totalRewardCount;
    public bool updateRewards;

    void Awake()
    {
    }

    string rewardAnimationName;
    string spinAnimationName;

    PromotionReward currentReward;
    StoreItem coinsStoreItem;
    StoreItem spinAgain;

    void Start()
    {
    }

    public void DonePressed()
    {
    }

    /// <summary>
    /// The user has chosen to demonstrate their love for Chopper Commando by purchasing a
    /// another go at the roulette.
    /// </summary>
    public void SpinAgainPressed()
    {
    }

    /// <summary>
    /// Called once the spin again store item has been purchased.
    /// </summary>
    public static void SpinAgainPurchased(StoreItem spinAgain)
    {
    }    
}
