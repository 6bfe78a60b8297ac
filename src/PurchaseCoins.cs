using UnityEngine;

/// <summary>
/// Detects when a coin store item has been bought via the store and then generates the appropriate
/// amount of coin
/// </summary>
public class PurchaseCoins : MonoBehaviour
{
    /// <summary>
    /// The amount of coins to be granted when purchased via the store
    /// </summary>
    public int coinNumber;

    /// <summary>
    /// Called when a coin item is bought. coinNumber is the amount granted per purchase.
    /// </summary>
    void OnStoreItemPurchased(StoreItem storeItem)
    {
    }
}
