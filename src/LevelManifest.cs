using System;

/// <summary>
/// The build's levels, by name, in build order.
/// </summary>
[Serializable]
public class LevelManifest
{
	public string[] levelNames;

	// -1 when the level is not in the build.
	public int GetLevelIndex( string levelName )
	{
		return Array.IndexOf( levelNames, levelName );
	}
}
