/// <summary>
/// Three values with IDLE first, so a field left at its default reads IDLE.
/// </summary>
public enum UITransitionState
{
	IDLE,
	TRANSITION_ON,
	TRANSITION_OFF
}
