/*
 * Derives from InAppVendor and takes a Store in its constructor. It has methods for availability
 * checks, stopping the service, restoring transactions, purchasing by id with or without a
 * quantity, requesting product data, consuming, and enable and disable, plus two test methods that
 * the iOS class lacks.
 */
using System.Collections.Generic;
using UnityEngine;

using Engine.Vendor;
using Engine.Utility;

public class InAppVendorStub : InAppVendor
{
	/// <summary>
	/// Private and set only through the constructor's parameter.
	/// </summary>
	private Store store;

	public InAppVendorStub(Store newStore)
	{
	}

	public void StartCheckInAppPurchasesAvailable()
	{
	}

	public void StopInAppPurchaseService()
	{
	}
	
	public void RestoreTransactions()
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

	public void TestPurchaseProduct()
	{
	}

	public void TestRefundProduct()
	{
	}

	/// <summary>
	/// Takes the product ids as a List of strings.
	/// </summary>
	public void RequestProductData (List<string> productIDs)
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
}
