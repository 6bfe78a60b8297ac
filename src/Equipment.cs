/*
 * Unity component for one piece of equipment whose type is weapon, helmet or kevlar. A static map
 * from each type to an Equipment instance is shared by every instance. The static string helper
 * reads that map to build a helmet-and-kevlar tag from prefab names. A public static Action taking
 * an Equipment is exposed for subscribers.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Engine.Analytics;

public class Equipment : MonoBehaviour
{
	public enum EquipmentType
	{
		Weapon,
		Helmet,
		Kevlar
	}
	
	/// <summary>
	/// Static, so one map serves every Equipment; it is explicitly null until assigned, which is
	/// why the string helper checks it before use.
	/// </summary>
	private static Dictionary<EquipmentType, Equipment> equippedPrefab=null;
	public EquipmentType equipementType;
	public bool equippedByDefault;
	private GameObject equipmentPrefab;
	public string prefabName;
	/// <summary>
	/// A static delegate field; it is null while nothing is attached, and multicast once several
	/// handlers are added.
	/// </summary>
	public static Action<Equipment> onEquippedPrefabChanged;
	private string analyticsEventDetailString;
	private bool freeArmour;

	/// <summary>
	/// The prefab names of the equipped helmet and kevlar, for analytics; "None" for a slot with
	/// nothing equipped.
	/// </summary>
	public static string GetEquippedHelmetKevlarString()
	{
		Equipment helmet = null;
		Equipment kevlar = null;
		// With no map yet, both slots stay null and the result is "None_None".
		if (equippedPrefab != null)
		{
			// TryGetValue sets the out variable to its default, null here, when the key is absent,
			// so a missing slot reads as not equipped.
			equippedPrefab.TryGetValue(EquipmentType.Helmet, out helmet);
			equippedPrefab.TryGetValue(EquipmentType.Kevlar, out kevlar);
		}
		// Example: a helmet with prefabName "HelmetA" and no kevlar entry give "HelmetA_None".
		return (helmet != null ? helmet.prefabName : "None") + "_" + (kevlar != null ? kevlar.prefabName : "None");
	}

    private static void SendEquippedChangedMessage(Equipment equipment)
    {
    }
	

	private void Start()
	{
	}
	public void Dequip(bool setFromLoad)
	{
	}
	public void Equip(bool setFromLoad)
	{
	}

	public void OnStoreItemSelected(StoreItem item)
	{
	}
	public void OnStoreItemPurchased(StoreItem item)
	{
	}
}
