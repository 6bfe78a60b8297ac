/*
 * Awake and both trigger handlers are empty, so its time scale and blend times do not reach the
 * linked SlowTimeController.
 */
using UnityEngine;

public class SlowTimeZone : MonoBehaviour
{
	public float timeScale;
	public float slowDownTime;
	public float speedUpTime;

	public SlowTimeController slowTimeController;

	// Initialise slowtimecontroller
	void Awake()
	{
	}

	void OnTriggerEnter()
	{
	}
	
	void OnTriggerExit()
	{
	}
}
