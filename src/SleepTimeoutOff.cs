/*
 * Holds two timing constants and a field for the default sleep timeout, but Awake and both
 * transition handlers are empty.
 */
using UnityEngine;

public class SleepTimeoutOff : MonoBehaviour
{
	private const int minDimTime			= 120;
	private const int playingSleepTimeMin	= 600;

	private int defaultSleepTimeout;

	void Awake()
	{
	}

	void OnTransitionOn( UIMenuManager.TransitionType direction )
	{
	}

	void OnTransitionOff( UIMenuManager.TransitionType direction )
	{
	}
}
