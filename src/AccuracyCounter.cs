using UnityEngine;

public class AccuracyCounter : MonoBehaviour
{	
	public StatCounter totalShots;
	public StatCounter totalHits;
	
	public StatCounter accuracy;

	public bool enableOver100PercentAccuracy;

	/// <summary>
	/// Accuracy is stored as a fraction from 0 to 1.
	/// </summary>
	private void UpdateAccuracy()
	{
		//Check if we want our hits to allow us to have 100% accuracy overall
		//just set the accuracy to a 100% accurate if we've hit more than the total shots
		if (enableOver100PercentAccuracy == true && totalHits.Current > totalShots.Current)
		{
			// With the option on, more hits than shots is capped at 1.
			accuracy.SetAndSaveValue(1);
		}
		else
		{
			// Zero shots gives zero accuracy rather than a division by zero.
			if (totalShots.Current > 0)
			{
				accuracy.SetAndSaveValue(totalHits.Current / totalShots.Current);
			}
			else
			{
				accuracy.SetAndSaveValue(0.0f);
			}
		}
	}
	
	public void AddShot()
	{
		totalShots.AddAndSaveValue(1);
		UpdateAccuracy();
	}
	
	public void AddHit()
	{
		totalHits.AddAndSaveValue(1);
		UpdateAccuracy();
	}
}
