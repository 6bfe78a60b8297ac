/*
 * Holds the build restrictions in force in a static field, which BuildParameters assigns in Awake.
 */
using UnityEngine;

public class RestrictionSettings : MonoBehaviour {

	public static Restrictions currentRestrictions = null;
}
