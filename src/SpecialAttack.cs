using UnityEngine;

/// <summary>
/// A weapon's special attack for a spray, with its hit effect.
/// </summary>
[System.Serializable]
public class SpecialAttack
{
	public PlayerGun.WeaponType weaponType;
	public int sprayId;
	public GameObject hitEffect;
}
