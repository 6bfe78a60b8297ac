using UnityEngine;

/// <summary>
/// Counts the hits and damage of the current combo.
/// </summary>
public class ComboCounter : MonoBehaviour
{
	public int comboHits;
	public float comboDamage;

	public void TallyCombo( float damage, Shootable shootable )
	{
		comboHits++;
		comboDamage += damage;
	}
}
