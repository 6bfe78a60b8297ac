/*
 * Unity component that groups FastDigit children, with left or right alignment, optional leading
 * zeros and a write-only Count. SetDigits takes the total to display, and an initialised flag sits
 * beside a separate Initialise step. OnLevelWasLoaded is Unity's per-level-load message and is
 * paired with the resetOnLevelLoad option.
 */
using System.Collections.Generic;
using UnityEngine;

public class FastDigits : MonoBehaviour
{
	public enum DigitAlignment
	{
		Left,
		Right
	}

	public DigitAlignment alignment;

	public bool resetOnLevelLoad;

	public FastDigit[] digits;

	/// <summary>
	/// Holds plain ints, one entry per place value.
	/// </summary>
	private List<int> places;

	public bool displayLeadingZeros;

	private int count;

	public int Count
	{
		set
		{
		}
	}

	private bool initialised;
	
	private void OnLevelWasLoaded(int levelIndex)
	{
	}

	private void Initialise()
	{
	}
	
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void SetDigits(int displayTotal)
	{
	}
}
