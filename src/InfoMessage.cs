/// <summary>
/// An empty class; PlayerPowerUp and ShowMessageOnPowerupUsed hold references to it.
/// </summary>
public class InfoMessage
{
}
