using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity component mapping string game ids to string ids through an inspector array of serializable
/// entries and two string dictionaries, one for each direction, with an Awake hook.
/// </summary>
public class IDMapStringString : MonoBehaviour
{
	/// <summary>
	/// Serializable, so Unity can show and save the entry array in the inspector.
	/// </summary>
	[Serializable]
	public class IDMapEntry
	{
		public string gameId;

		public string mappedId;
	}

	public string indentifier;

	public IDMapEntry[] achievementIDMap;

	/// <summary>
	/// Unity does not serialize Dictionary fields, so neither dictionary holds anything saved with
	/// the scene.
	/// </summary>
	public Dictionary<string, string> achievementGameToAchievementID;

	public Dictionary<string, string> achievementIDToAchievementGameID;

	private void Awake()
	{
	}
}
