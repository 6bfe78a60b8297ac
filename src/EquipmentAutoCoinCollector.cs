/*
 * Unity component holding a store item ID string and a private autoCollects flag, with equip,
 * upgrade, store-data-loaded, Awake and OnDestroy hooks.
 */
using UnityEngine;

public class EquipmentAutoCoinCollector : MonoBehaviour
{

	public string autoCoinCollectorItemID;
	bool autoCollects;

	public void OnEquip()
	{
	}

	public void OnUpgrade(StoreItem upgrade)
	{
	}

	public void OnStoreDataLoaded()
	{
	}

	void Awake()
	{
	}

	void OnDestroy()
	{
	}
	

}
