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
	private double	count = 0;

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
		if ( hudElement != null ){
			hudElement.text		= Count.ToString();
		}
		if ( fastDigits != null ){
			fastDigits.Count	= Count;
		}
	}
	
	// Used for initialisation but ignoring the hud text
	public void SetCountIgnoreText( int value ){
		if ( infinity ){
			count	= double.PositiveInfinity;
		} else {
			count	= value;
		}
	}
	

	// Set the current counter to Infinity
	public bool Infinity{
		// Turning infinity on makes the count infinite; turning it off leaves it as is.
		set{
			infinity	= value;

			if ( infinity ){
				count	= double.PositiveInfinity;
			}
		}
	}

	/// <summary>
	/// The count as a whole number; an infinite count reads as int.MaxValue.
	/// </summary>
	public int Count{
		get{
			return double.IsInfinity( count ) ? int.MaxValue : (int)count;
		}
		set{
			SetCountIgnoreText( value );
			SetHudText();
		}	
	}

	// The stat's value, which may be a fraction (accuracy is one from 0 to 1)
	public double Current{
		get{
			return count;
		}
	}

	public void SetAndSaveValue( double value ){
		count	= infinity ? double.PositiveInfinity : value;
		SetHudText();
	}

	public void AddAndSaveValue( int addition ){
		AddCount( addition );
	}

	// Increment counter and display new score in hud
	public void Increment()
	{
		count++;
		SetHudText();
	}
	
	// Decrement counter and display new score in hud
	public void Decrement()
	{
		count--;
		SetHudText();
	}
	
	// Add an addition to the count and display it in the numbers
	public void AddCount( int addition )
	{
		count += addition;
		SetHudText();
		Debug.Log("301: " + count);
	}
	
	public void SetCount( int newCount ){
		Count	= newCount;
	}
}
