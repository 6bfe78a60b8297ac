/// <summary>
/// The special attacks of the player's weapons.
/// </summary>
[System.Serializable]
public class SpecialAttackManager
{
	public SpecialAttack[] specialAttacks;

	// Null when the weapon has no special attack for that spray.
	public SpecialAttack GetSpecialAttack( PlayerGun.WeaponType weaponType, int sprayId )
	{
		foreach ( SpecialAttack attack in specialAttacks ){
			if ( attack.weaponType == weaponType && attack.sprayId == sprayId ){
				return attack;
			}
		}
		return null;
	}
}
