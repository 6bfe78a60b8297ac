/*
 * Unity component with medal-count and mode-name TextMeshes, a GameModes value and a level data
 * manager reference. It has Awake, OnDestroy and OnEnable hooks, a level-data-loaded handler, a
 * refresh step and DisplayMedalCount, which takes a count and a max.
 */
using UnityEngine;
using Engine.Persistence;

public class GameModeMedalCounter : MonoBehaviour
{
	public TextMesh medalCounter;

	public GameModes modeType;

	public TextMesh modeName;

	private PersistantLevelDataManager levelData;

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	private void OnLevelDataLoaded()
	{
	}

	private void OnEnable()
	{
	}

	private void RefreshMedalCount()
	{
	}

	private void DisplayMedalCount(int count, int max)
	{
	}
}
