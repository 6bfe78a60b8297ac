/*
 * iOS vendor deriving from InAppVendor, built on a Store and on StoreKit product and transaction
 * types. Public calls cover availability, stopping, restoring, purchasing and product data.
 * Private handlers in the StoreKit region cover the product list result, receipt validation, the
 * purchase outcome and the restore outcome. A static product id and a static started flag are
 * shared by every instance.
 */
using System.Collections.Generic;
using UnityEngine;

using Engine.Vendor;
using Engine.Utility;

public class InAppVendoriOS : InAppVendor
{
	private Store store;
	private bool enabled;
	/// <summary>
	/// Static, so one purchasing id is shared across all instances.
	/// </summary>
	private static string purchasingId;
    
	public InAppVendoriOS(Store newStore)
	{
	}

	/// <summary>
	/// Static like purchasingId and explicitly false at start.
	/// </summary>
	private static bool purchaseStarted = false;

	public void StartCheckInAppPurchasesAvailable()
	{
	}

	public void StopInAppPurchaseService()
	{
	}
	
	public void RestoreTransactions()
	{
	}

	private void PurchaseStarted(string productID)
	{
	}

	public void PurchaseProduct(string productID)
	{
	}

	/// <summary>
	/// Quantity overload beside the single-id PurchaseProduct.
	/// </summary>
	public void PurchaseProduct(string productID, int quantity)
	{
	}

	public void RequestProductData(List<string> productIDs)
	{
	}

	public void OnEnable()
	{
	}

	public void OnDisable()
	{
	}

	public void ConsumeProduct(string productID)
	{
	}

	#region StoreKit Listener functions which receive messages from native code

	/// <summary>
	/// Receives StoreKitProduct objects, not plain product id strings.
	/// </summary>
	private void ProductListReceived(List<StoreKitProduct> vendorProductList)
	{
	}

	/// <summary>
	/// The failure and cancel handlers in this region each take the error as a string, while the
	/// success handlers take nothing or a StoreKitTransaction.
	/// </summary>
	private void ProductListRequestFailed(string error)
	{
	}

	private void ReceiptValidationSuccessful()
	{
	}

	private void ReceiptValidationFailed(string error)
	{
	}

	private void ReceiptValidationRawResponseReceived(string response)
	{
	}

	private void PurchaseOver()
	{
	}
	
	private void PurchaseFailed(string error)
	{
	}

	private void PurchaseCancelled(string error)
	{
	}

	/// <summary>
	/// The only handler here that receives a StoreKitTransaction.
	/// </summary>
	private void PurchaseSuccessful(StoreKitTransaction transaction)
	{
	}

	private void RestoreTransactionsFailed(string error)
	{
	}

	private void RestoreTransactionsFinished()
	{
	}

	#endregion
}
