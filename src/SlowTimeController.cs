using UnityEngine;

/// <summary>
/// Blends Time.timeScale toward targets with reference counting so overlapping slow zones share one
/// controller.
/// </summary>
public class SlowTimeController : MonoBehaviour
{
	public bool updateFixedDelta;
	private float timeScale;
	/// <summary>
	/// Counts active slow requests; time returns to default only when all are released.
	/// </summary>
	private int referenceCount;
	private float latestTime;

	/// <summary>
	/// Static, so the fixed-step defaults are shared by every controller instance.
	/// </summary>
	private static float originalFixedDeltaTime;
	private static float defaultFixedDeltaTime;
	public static float	DefaultFixedDeltaTime
	{
		set
		{
		}
	}
	private float defaultTimeScale;
	private float initialTimeScale;
	private Phase phase;
	private float inverseBlendTime;
	private bool initialised;

	private static SlowTimeController instance = null;

	// Get references and create instances
	void Awake()
	{
	}

	void Start()
	{
	}

	public void OnLevelWasLoaded( int level )
	{
	}


	public void ReturnToDefaultTimeScale( float blendTime, bool clearReferenceCount )
	{
	}


	// Return the game to normal
	public void SlowTimeDefault()
	{
	}
	public void SpeedTimeDefault()
	{
	}
	

	
 	// ref counting version
	public void SetTargetTimeScale( float target, float blendTime )
	{
	}


	// Override Target time scale with a new time scale, and a new duration in which to snap/fade to it
	private void SetTargetTimeScale( float target, float blendTime, bool countReference )
	{
	}
	
	
	// Slow time gradually from current time to target a scale is a value between 0 and 1
	// 0 is earth has stopped, 1 is earth is moving normally, 0.5 is half speed, and 2.0f is double speed
	// The reason we use TimeScale is because it keeps most things based around time working as expected
	// unless we directly use Time.DeltaTime.
	private void SlowTime( float target, float blendTime )
	{
	}
	
	// Time will use selected scaling so the game works as it did before
	private void SetTimeScale(float newTimeScale)
	{
	}
	
	// Slow time gradually from current time to target a scale is a value between 0 and 1.. 2.5 (twice as fast)
	// 0 is earth has stopped, 1 is earth is moving normally, 0.5 is half speed, and 2.0f is double speed
	// The reason we use TimeScale is because it keeps most things based around time working as expected
	// unless we directly use Time.DeltaTime.
	private void SpeedTime( float target, float blendTime)
	{
	}
	
	/// <summary>
	/// Shows whether the current blend is slowing down, speeding up or idle.
	/// </summary>
	private enum Phase{
		None,
		SlowDown,
		SpeedUp
	}
	
	void Update(){
	}
}
