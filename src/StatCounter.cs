using UnityEngine;

/// <summary>
/// Integer stat shown on the HUD, optionally reset to zero on each level load.
/// </summary>
public class StatCounter : MonoBehaviour
{
	public TextMesh hudElement;
	public FastDigits fastDigits;
	public string statName;
	public StatisticsManager.StatID statID;

	private bool infinity = false;
	private int	count = 0;

	public bool resetOnLevelLoad;

	// Cache values, and prevent non-static StatCounters - Check duplication code
	void Awake()
	{

	}

	void OnLevelWasLoaded( int levelIndex ){
		if ( resetOnLevelLoad == true ){
			// Resets only the field, with no HUD refresh.
			count			= 0;
		}
	}
	
	// Set FastDigits Hud element to the score
	private void SetHudText()
	{

	}
	
	// Used for initialisation but ignoring the hud text
	public void SetCountIgnoreText( int value ){

	}
	

	// Set the current counter to Infinity
	public bool Infinity{
		// Stores the flag only; count is left as is.
		set{
			infinity	= value;

		}
	}

	/// <summary>
	/// The setter is empty, so values assigned to Count are dropped.
	/// </summary>
	public int Count{
		get{
			return count;
		}
		set{

		}	
	}

	// Increment counter and display new score in hud
	public void Increment()
	{


	}
	
	// Decrement counter and display new score in hud
	public void Decrement()
	{


	}
	
	// Add an addition to the count and display it in the numbers
	public void AddCount( int addition )
	{

		// AddCount only logs; count does not change.
		Debug.Log("301: " + count);
	}
	
	public void SetCount( int newCount ){
	}
}
