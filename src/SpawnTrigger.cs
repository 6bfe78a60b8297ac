/*
 * Stores the latest checkpoint in static fields shared by every Spawn; each Trigger call
 * overwrites all three together.
 */
using UnityEngine;

public partial class Spawn : MonoBehaviour
{
	// The last checkpoint reached, where the player respawns
	public static Transform checkpointLocation;
	public static bool checkpointUsesPlayerPosition;
	public static bool checkpointResetsCameraY;

	public static void Trigger( Transform spawnLocation, bool usePlayerPosition, bool resetCameraY )
	{
		checkpointLocation				= spawnLocation;
		checkpointUsesPlayerPosition	= usePlayerPosition;
		checkpointResetsCameraY			= resetCameraY;
	}
}
