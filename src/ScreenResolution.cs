/// <summary>
/// The screen size the game renders at.
/// </summary>
public class ScreenResolution
{
	public static int HighSmallSize = 720;

	public static int width;
	public static int height;

	public static void OverrideScreenDimensions( int newWidth, int newHeight )
	{
		width = newWidth;
		height = newHeight;
	}
}
