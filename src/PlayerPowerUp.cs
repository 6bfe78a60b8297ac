using UnityEngine;

/// <summary>
/// The power-up the player has on, with the message shown for it.
/// </summary>
public class PlayerPowerUp : MonoBehaviour
{
	public GameObject activePowerUp;
	public InfoMessage activeMessage;

	public void ActivatePowerUp( GameObject powerUp, InfoMessage message )
	{
		activePowerUp = powerUp;
		activeMessage = message;
	}

	public void EndPowerUp()
	{
		activePowerUp = null;
		activeMessage = null;
	}
}
