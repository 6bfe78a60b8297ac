/*
 * Unity component with two public methods: one takes a GameModes value and one takes an int level.
 */
using UnityEngine;
using Engine.Options;

public class GameModeSelector : MonoBehaviour
{
	public void SetMode(GameModes mode)
	{
	}

	public void SetInitialLevel(int level)
	{
	}
}
