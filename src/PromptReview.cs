using UnityEngine;

/// <summary>
/// When triggered, this tells the game that the player is ready to review Chopper Commando.
/// </summary>
public class PromptReview : MonoBehaviour
{
    /// <summary>
    /// Call this to initiate a review prompt.
    /// </summary>
    public void TriggerPromptReview()
    {
    }
}
