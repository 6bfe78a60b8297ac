/*
 * Unity component that keeps private references to a menu manager, mission control, mini-goal menu
 * and score counter, plus a public loading menu. It offers transition entry points by scene name
 * or build index, to the next level, to base camp, to a retry, to a reset-all retry and to a
 * restart, and several of these have a mini-goal variant.
 */
using UnityEngine;
using Engine.Vendor;
using Engine.Online;
using Engine.Utility;

public class EndScreenSceneTransition : MonoBehaviour
{
	private UIMenuManager menuManager;
	private MissionControl missionControl;
	private InGameMiniGoalMenu miniGoalMenuControl;
	/// <summary>
	/// The only public reference here; the other four are private fields.
	/// </summary>
	public UIMenu loadingMenu;
	private ScoreCounter scoreCounterController;

	public void Start()
	{
	}

	public void StartTransitionToScene(string sceneName)
	{
	}
	public void StartTransitionToScene(int sceneIndex)
	{
	}

	public void StartTransitionToNextLevelWithMiniGoals()
	{
	}
	public void StartTransitionToNextLevel()
	{
	}
	public void StartTransitionToNextLevel(UIMenuManager.TransitionType transition, bool persist)
	{
	}
	public void StartTransitionToBaseCampWithMiniGoals()
	{
	}
	public void StartTransitionToBaseCamp()
	{
	}
	public void StartTransitionToRetryWithMiniGoals()
	{
	}
	void StartTransitionToRetry()
	{
	}
	/// <summary>
	/// Private overload taking a retain flag and a menu, beside the parameterless private overload.
	/// </summary>
	void StartTransitionToRetry(bool retainData, UIMenu transitionMenu)
	{
	}
	public void StartTransitionToRetryResetAllWithMiniGoals()
	{
	}
	public void StartTransitionToRetryResetAll()
	{
	}
	public void StartTransitionToRetryResetAll(UIMenu transitionMenu)
	{
	}

	public void StartTransitionToRestart(UIMenu loadingMenuOverride)
	{
	}
}
