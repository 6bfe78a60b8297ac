/*
 * Unity component with score and mode-name TextMeshes, a GameModes value and a level data manager
 * reference. It has Awake, OnDestroy and OnEnable hooks, a level-data-loaded handler, a refresh
 * step and DisplayHighscore, which takes an int score.
 */
using UnityEngine;
using Engine.Persistence;

public class GameModeHighscoreDisplay : MonoBehaviour
{
	public TextMesh scoreDisplay;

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

	private void RefreshHighscore()
	{
	}

	private void DisplayHighscore(int score)
	{
	}
}
