/*
 * Finds the chopper by tag in Awake and marks it to survive scene loads. OnPostLoad looks it up by
 * tag again so the reference follows a reload. Both transition handlers are empty.
 */
using UnityEngine;

public class StartScreenChopperActivator : MonoBehaviour
{
	public string startScreenChopperTag;
	
	public AnimationClip transitionOnAnimation;
	public AnimationClip transitionOffAnimation;

	private GameObject chopper;

	public UIMenuManager.TransitionType offOnTransition;
	public bool reverseOn;

	void Awake(){
		chopper	= GameObject.FindGameObjectWithTag( startScreenChopperTag );


		DontDestroyOnLoad (chopper);


	}

	void OnDestroy(){
		Debug.Log("OnDestroy StartScreenChopperActivator - ");
	}

	public void OnPostLoad(){
		chopper				= GameObject.FindGameObjectWithTag( startScreenChopperTag );
	}
	
	// If transitioning off, play transition off animation
	void OnTransitionOn( UIMenuManager.TransitionType direction )
	{
	}


	void OnTransitionOff( UIMenuManager.TransitionType direction )
	{
	}
}
