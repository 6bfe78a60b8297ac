using UnityEngine;

/// <summary>
/// Float stat shown on the HUD, stored as the count over ten, with values below 1 rounded.
/// </summary>
public class StatCounterFloat : MonoBehaviour
{
	public TextMesh hudElement;
	public FastDigits fastDigits;
	public string statName;
	private bool infinity = false;
	private float floatValue = 0.0f;

	public bool resetOnLevelLoad;

	// Cache values, and prevent non-static StatCounters - Check duplication code
	void Awake()
	{

	}

	void OnLevelWasLoaded( int levelIndex ){
		if ( resetOnLevelLoad == true ){
			floatValue		= 0.0f;
		}
	}
	
	// Set FastDigits Hud element to the score
	private void SetHudText()
	{
		if ( hudElement != null ){
			hudElement.text		= floatValue.ToString();
		}
	}
	
	// Used for initialisation but ignoring the hud text
	public void SetCountIgnoreText( float value ){
		if ( infinity ){
			floatValue	= float.PositiveInfinity;
		} else {
			floatValue = value;
		}
	}
	

	// Set the current counter to Infinity
	public bool Infinity{
		set{
			infinity	= value;

			if ( infinity ){
				// Turning infinity on replaces the value; turning it off leaves the infinite value
				// in place.
				floatValue	= float.PositiveInfinity;
			}
		}
	}

	// This is used for loading in values, and its an approximation, so values below 1.0f are rounded
	public float Value{
		set{
			floatValue = value;

			// Values under 1, including negatives, are rounded: 0.4 gives 0, 0.6 gives 1, and -3.7
			// gives -4.
			if ( floatValue < 1.0f ){
				floatValue = Mathf.Round( floatValue );
			}

			SetHudText();
		}
	}

	public int Count{
		set{

			// An int of 7 gives 0.7, rounded to 1; 25 gives 2.5, kept as is.
			floatValue = value / 10.0f;
			if ( floatValue < 1.0f ){
				floatValue = Mathf.Round( floatValue );
			}

			// With infinity on, the value becomes infinity whatever was passed.
			SetCountIgnoreText( floatValue );
		}	
	}

	// Increment counter and display new score in hud
	public void Increment()
	{
		floatValue++;
		SetHudText();
	}
	
	// Decrement counter and display new score in hud
	public void Decrement()
	{
		floatValue--;
		SetHudText();
	}
	
	// Add an addition to the count and display it in the numbers
	public void AddCount( float addition ){
		// Adding to infinity keeps it infinite.
		floatValue += addition;
		SetHudText();
	}
}
