/*
 * Unity component linking one achievement id to an award trigger, a chain-break trigger and an
 * activation trigger, chosen from two event enums, with an award value, a hero-time requirement
 * and a periodic interval. Overloads award, activate and reset using the configured id or a custom
 * id and value. Handlers cover an elapsed tick, rescue, shot, damage, kill, forced kill, combo,
 * multiplier, pickup, purchase, equip and dequip.
 */
using UnityEngine;

public class InGameAchievementAwarder : MonoBehaviour
{
	public enum AwardWhen
	{
		Custom,
		Start,
		OnKill,
		OnRescue,
		OnAddMultiplier,
		OnPickedUp,
		OnPurchased,
		OnEquip,
		OnDequip,
		OnDamaged,
		OnShot,
		OnAddCombo,
		Periodicly,
		OnForceKill
	}

	/// <summary>
	/// Unlike AwardWhen, this enum starts with Never and has no OnPurchased, so the same name has a
	/// different number: OnKill is 2 in AwardWhen but 3 here, and converting one enum to the other
	/// by value would pair different events.
	/// </summary>
	public enum BreakChainWhen
	{
		Never,
		Custom,
		Start,
		OnKill,
		OnRescue,
		OnAddMultiplier,
		OnPickedUp,
		OnEquip,
		OnDequip,
		OnDamaged,
		OnShot,
		OnAddCombo,
		Periodicly,
		OnForceKill
	}

	public string achievementID;

	public AwardWhen awardWhen;

	public BreakChainWhen breakChainWhen;

	/// <summary>
	/// Typed as AwardWhen, so activation picks from the same event list as awarding, not from
	/// BreakChainWhen.
	/// </summary>
	public AwardWhen activateAchievement;

	public int achievementValue;

	public bool requiresHeroTimeActive;

	/// <summary>
	/// An int, unlike the float timing fields in the other components here.
	/// </summary>
	public int periodicInterval;

	private HeroTime heroTime;

	public void AwardAchievement()
	{
	}

	/// <summary>
	/// The overloads differ only in whether a custom id, a custom value or both replace the
	/// configured achievementID and achievementValue.
	/// </summary>
	public void AwardAchievement(int customValue)
	{
	}

	public void AwardAchievement(string customAchievementID, int customValue)
	{
	}

	public void AwardAchievement(string customAchievementID)
	{
	}

	public void ActivateAchievement()
	{
	}

	public void ActivateAchievement(string customAchievementID)
	{
	}

	public void ResetAchievement()
	{
	}

	public void ResetAchievement(string customAchievementID)
	{
	}

	private void Start()
	{
	}

	private void OnElapsed()
	{
	}

	private void OnRescued()
	{
	}

	/// <summary>
	/// Receives the Shootable.OnShotParameters object, and OnDamaged below receives Health's
	/// OnDamagedParameters.
	/// </summary>
	private void OnShot(Shootable.OnShotParameters parameters)
	{
	}

	private void OnDamaged(Health.OnDamagedParameters parameters)
	{
	}

	private void OnKill(bool gameOver)
	{
	}

	private void OnForceKill()
	{
	}

	private void OnAddCombo(int comboCount)
	{
	}

	private void OnAddMultiplier(int multiplierCount)
	{
	}

	private void OnPickedUp()
	{
	}

	/// <summary>
	/// Takes the purchased StoreItem, while the equip and dequip handlers take an Equipment.
	/// </summary>
	private void OnStoreItemPurchased(StoreItem item)
	{
	}

	private void OnEquip(Equipment equipment)
	{
	}

	private void OnDequip(Equipment equipment)
	{
	}
}
