/// <summary>
/// Two values, None then Debug; None is the default, zero.
/// </summary>
public enum DebugConfig
{
	None,
	Debug
}
