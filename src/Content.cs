/// <summary>
/// Two content kinds, Full then Lite; Full is the default, zero.
/// </summary>
public enum Content
{
	Full,
	Lite
}
