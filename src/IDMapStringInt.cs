/*
 * Unity component mapping string game ids to int ids through an inspector array of serializable
 * entries and two dictionaries, one for each direction, with an Awake hook.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class IDMapStringInt : MonoBehaviour
{
	/// <summary>
	/// Serializable, so Unity can show and save the entry array in the inspector.
	/// </summary>
	[Serializable]
	public class IDMapEntry
	{
		public string gameId;

		public int mappedId;
	}

	public string identifier;

	public IDMapEntry[] achievementIDMap;

	/// <summary>
	/// Unity does not serialize Dictionary fields, so neither dictionary holds anything saved with
	/// the scene.
	/// </summary>
	public Dictionary<string, int> achievementGameToAchievementID;

	public Dictionary<int, string> achievementIDToAchievementGameID;

	private void Awake()
	{
	}
}
