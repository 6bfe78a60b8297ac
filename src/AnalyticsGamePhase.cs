/*
 * Records which part of the game the player is in, in static fields that analytics code can read.
 * Both setters store the phase and then refresh its cached string.
 */
using UnityEngine;

public partial class AnalyticsGamePhase : MonoBehaviour 
{
	public enum GamePhase
	{
		Main_Menu_Screens,
		On_Mission,
		End_Mission_Screens,
		Pause_Screens
	}
	
	private static GamePhase currentPhase = GamePhase.Main_Menu_Screens;

	private static string currentPhaseString;

	public static void SetNewPhaseStatic(GamePhase newPhase)
	{
		currentPhase = newPhase;
		UpdateString();
	}
	
	public void SetNewPhase(GamePhase newPhase)
	{
		currentPhase = newPhase;
		UpdateString();
	}
}
