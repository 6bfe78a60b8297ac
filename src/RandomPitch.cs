using UnityEngine;

/// <summary>
/// Plays the associated audio source with a random pitch in a certain range. 
/// Useful for randomly fluxing shooting or jumping sounds.
/// </summary>
public class RandomPitch : MonoBehaviour 
{
    /// <summary>
    /// Lowest possible pitch to randomise between
    /// </summary>
	public float minPitch;

    /// <summary>
    /// Highest possible pitch to randomise between
    /// </summary>
	public float maxPitch;
	/// <summary>
	/// When false, the sound does not play on Start.
	/// </summary>
	public bool playOnStart;

	void Awake()
	{
	}
	
	void Start()
	{
	}
}
