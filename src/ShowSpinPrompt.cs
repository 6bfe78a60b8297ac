using UnityEngine;

/// <summary>
/// Shows the prompt that offers a spin.
/// </summary>
public class ShowSpinPrompt : MonoBehaviour
{
	public GameObject spinPrompt;

	public void ShowSpin()
	{
		spinPrompt.SetActive( true );
	}
}
