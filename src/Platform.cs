/// <summary>
/// Two platform kinds, Mobile then Desktop; Mobile is the default, zero.
/// </summary>
public enum Platform
{
	Mobile,
	Desktop
}
