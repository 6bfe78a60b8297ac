using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Adds score through delay queues so points land on the counter over time rather than at once.
/// </summary>
public class ScoreCounter : MonoBehaviour
{
	public StatCounter scoreCounter;
	public StatCounter accuracyCounter;
	private StatCounter activeCounter;
	public StatCounter hudDisplayScoreCounter;

	public SlideOnOff slideOnOff;
	
	public float tallySpeed;

	private List<DelayedScore> delayedScores;
	private List<DelayedScore> scratchDelayedScores;

	private class DelayedScore
	{
		public int score;
		public float delay;
		
		public DelayedScore( int score, float delay )
		{
			this.score = score;
			this.delay = delay;
		}
	}

	void Awake(){
		activeCounter									= scoreCounter;
	}

	// Control Score counter slide
	void OnLevelWasLoaded( int levelIndex )
	{
		if ( levelIndex == AppInfo.instance.levelManifest.GetLevelIndex( "StartWebCheck" ) ||
			 levelIndex == AppInfo.instance.levelManifest.GetLevelIndex( "Boot" ) ){

			slideOnOff.enabled = false;
		} else {
			slideOnOff.enabled = true;
		}

	}
	
	public void ResetScore(){
		// Both queues are null until ResetScore runs, so QueueDelayedScore and AddScore throw if
		// called earlier.
		delayedScores									= new List<DelayedScore>();
		scratchDelayedScores							= new List<DelayedScore>();

		scoreCounter.Count								= 0;
		accuracyCounter.Count							= 0;
	}

	// Every frame, update and score delayed scores
	void Update()
	{
		// The HUD display mirrors the active counter, which Awake sets to the score
		if(activeCounter != null)
		{
			if(activeCounter == scoreCounter) {
				hudDisplayScoreCounter.Count			= scoreCounter.Count;
			}
		}
		
		if ( delayedScores != null ){
			for ( int i = 0 ; i < delayedScores.Count ; i++ ){
				delayedScores[i].delay					-= Time.deltaTime;
				
				if(delayedScores[i].delay <= 0) {
					AddScoreImmediate( delayedScores[i].score );
					
					// Removing an entry and stepping i back keeps the next item from being
					// skipped.
					delayedScores.RemoveAt (i);
					i--;
				}
			}
		}
		
		if ( scratchDelayedScores != null ){
			for ( int i = 0 ; i < scratchDelayedScores.Count ; i++ ){
				scratchDelayedScores[i].delay			-= Time.deltaTime;
				
				if(scratchDelayedScores[i].delay <= 0) {
					AddScoreImmediate( scratchDelayedScores[i].score );
					
					scratchDelayedScores.RemoveAt (i);
					i--;
				}
			}
		}
	}
	
	// Force all pending scores for the current level to the scoreboard
	public void ForceScoreQueued(){
		// Force all scores in the queue to the score counter
		for ( int i = 0 ; i < delayedScores.Count ; i++ ){
			// Moves items into the scratch queue at zero delay, so they reach the counter next
			// frame, not during this call.
			AddScore( delayedScores[i].score );
		}

		// Clear the delayed score queue
		delayedScores =	new List<DelayedScore>();
	}
	
	// Queue a delayed score
	public void QueueDelayedScore( ScoreValues scoreAddition, float delay ){
		QueueDelayedScore( scoreAddition.Total(), delay );
	}
	public void QueueDelayedScore( int scoreAddition, float delay ){
		delayedScores.Add( new DelayedScore( scoreAddition, delay ) );
	}

	// Add an immediate score, which happens automatically
	public void AddScore( ScoreValues scoreAddition ){
		AddScore( scoreAddition.Total() );
	}
	public void AddScore( int scoreAddition ){
		// A zero-delay entry still waits for the next Update before it is counted.
		scratchDelayedScores.Add( new DelayedScore( scoreAddition, 0.0f ) );
	}

	public void AddScoreImmediate( int scoreAddition ){
		scoreCounter.AddCount( scoreAddition );
	}
	
	private void CheckAchievements()
	{
	}
}
