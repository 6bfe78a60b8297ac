using UnityEngine;

/// <summary>
/// Defines a reward for a promotion roulette which grants a free store item (such as a turret or upgrade)
/// </summary>
public class FreeStoreItem : PromotionReward
{
    /// <summary>
    /// ID of the store item which we are going to grant
    /// </summary>
    public string storeItemID;

    /// <summary>
    /// Looked up from storeItemID. It stays null if that ID does not match a store item.
    /// </summary>
    StoreItem freeItem;

    void Start()
    {
    }

    /// <summary>
    /// Grants the user the free store item
    /// </summary>
    public override void Reward()
    {
    }
}
