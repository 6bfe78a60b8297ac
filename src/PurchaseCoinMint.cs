using UnityEngine;

/// <summary>
/// The component used to add the extra full turret coin upgrade when purchase one via the store
/// then rates of coins raised by specified level 
/// </summary>
public class PurchaseCoinMint : MonoBehaviour
{
    /// <summary>
    /// The level of the turret to be upgraded (not the coin mint upgrade level)
    /// </summary>
    public int level;

    /// <summary>
    /// Upon recieving message that has been purchased, grant the new coin mint from purchase
    /// </summary>
    /// <param name="item"></param>
    void OnStoreItemPurchased(StoreItem item)
    {
    }

    /// <summary>
    /// Upon recieving message that has been refunded, grant the old coin mint from purchase
    /// </summary>
    /// <param name="quantity"></param>
    void OnStoreItemRefunded(int quantity)
    {
    }

    /// <summary>
    /// Actually grants the coin upgrade
    /// </summary>
    void GrantCoinMint()
    {
    }
}
