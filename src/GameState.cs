/// <summary>
/// Whether a game is running (not in the menus or paused).
/// </summary>
public class GameState
{
	public static bool Running;
}
