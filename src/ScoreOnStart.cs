/*
 * Adds a fixed score to the scene's ScoreCounter, either in Start or on pickup, depending on
 * scoreWhen. Custom leaves the timing to an outside call of Score.
 */
using UnityEngine;

public class ScoreOnStart : MonoBehaviour
{
	public int comboMultiplierAddition;
	public int comboHitsAddition;
	public int scoreAddition;
	public int coinsAddition;

	public TextMesh multiplierText;
	public TextMesh additionText;
	
	public float additionComboTime;
	
	public enum ScoreWhen
	{
		Start,
		Custom,
		OnPickedup
	}
	
	public ScoreWhen scoreWhen;
	public int priority = 0;

	private ComboCounter comboCounter;
	private ScoreCounter scoreCounter;
	private Wallet wallet;

	void Awake(){
		// If the scene has no ScoreCounter this is null, and Score then does nothing.
		scoreCounter = FindObjectOfType<ScoreCounter>();
	}

	public void Score(){
		if ( scoreCounter != null ){
			// AddScore queues the amount with zero delay, so it reaches the counter on
			// ScoreCounter's next Update.
			scoreCounter.AddScore( scoreAddition );
		}
	}
	
	void Start()
	{
		if(scoreWhen == ScoreWhen.Start ) 
			Score();
	}

	void OnPickedUp()
	{
		if(scoreWhen == ScoreWhen.OnPickedup ) 
			Score();
	}
}
