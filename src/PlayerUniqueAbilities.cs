/*
 * A MonoBehaviour holding one public flag, AbilityRoboInvicibilityActive, false by default.
 */
using UnityEngine;

public class PlayerUniqueAbilities : MonoBehaviour
{
	public bool AbilityRoboInvicibilityActive;
}
