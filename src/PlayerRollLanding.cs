using UnityEngine;

/// <summary>
/// Used for special case when landing when we haven't taken any damage or anything
/// so we don't want to play the normal death animation for this impact, play the roll animation instead
/// </summary>
public class PlayerRollLanding : MonoBehaviour
{
    /// <summary>
    /// The impact force threshold to trigger the roll and be resistant to all damage if you are below or equal to the force value set.
    /// </summary>
	public float rollImpactForceThreshold;

	/// <summary>
	/// Collision references are cached fields so OnCollisionEnter does not have to look them up on
	/// every impact.
	/// </summary>
	GameObject heroObject;
    PlayerAnimation playerAnimation;
	PlayerShooting playerShooting;
    PlayerMovement playerMovement;

    void Awake()
	{
    }

	/// <summary>
	/// Call from the Unity Event System when the player lands on the ground after jumping off a building,
	/// then this collision function triggers, we check the current Chopper Charlie state and the collision force versus our temporary
	/// impact threshold to see if we should start the air-born rolling action.
	/// </summary>
	/// <param name="collision">Collision.</param>
    void OnCollisionEnter(Collision collision)
    {
    }
}
