/// <summary>
/// The crosshair the player has chosen.
/// </summary>
public class CrosshairSetting
{
	public enum CrosshairType
	{
		Dot,
		Cross,
		Circle
	}

	public static CrosshairType crosshairType;
}
