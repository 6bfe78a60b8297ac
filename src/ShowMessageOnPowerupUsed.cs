using UnityEngine;

/// <summary>
/// Shows a message while a power-up is in use.
/// </summary>
public class ShowMessageOnPowerupUsed : MonoBehaviour
{
	public InfoMessage shownMessage;

	public InfoMessage ShowMessage()
	{
		shownMessage = new InfoMessage();
		return shownMessage;
	}

	public void HideMessage()
	{
		shownMessage = null;
	}
}
