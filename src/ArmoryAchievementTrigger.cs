/*
 * Listens for equipped-prefab changes from Awake until OnDestroy, unsubscribing so the static
 * event keeps no reference to a destroyed component.
 */
using UnityEngine;
using TSL;

public class ArmoryAchievementTrigger : MonoBehaviour 
{
	public string requiredHelmet;
	public string requiredKevlar;
	public string requireWeapon;
	public string achievementID;
	
	void Awake()
	{
		Equipment.onEquippedPrefabChanged += OnEquippedPrefabChanged;
	}
	
	void OnDestroy()
	{
		Equipment.onEquippedPrefabChanged -= OnEquippedPrefabChanged;
	}
	
	private void OnEquippedPrefabChanged(Equipment equipment)
	{
	}
	
}
