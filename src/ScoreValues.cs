using System.Collections.Generic;

/// <summary>
/// The parts of a score that together make one addition.
/// </summary>
[System.Serializable]
public class ScoreValues
{
	public List<int> values = new List<int>();

	public int Total()
	{
		int total = 0;
		foreach ( int value in values ){
			total += value;
		}
		return total;
	}
}
