using UnityEngine;

/// <summary>
/// Plays the start-game animation with the hero and music when the game starts.
/// </summary>
public class StartGame : MonoBehaviour
{
	public AnimationClip startGameAnimamtion;
	public PlayerMovement heroMovement;
	/// <summary>
	/// Music source handled during the start transition.
	/// </summary>
	public AudioSource musicSource;
	
	// Wag the robots tail as the start screen fades to black
	void OnStartGame()
	{
	}
}
