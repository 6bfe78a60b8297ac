using UnityEngine;

/// <summary>
/// Menu screen whose activation or deactivation is driven by a UIMenuManager through its Invoker
/// events.
/// </summary>
public class UIMenu : MonoBehaviour 
{
	[System.Serializable]
	public class UIMenuTransition
	{
		public enum Direction
		{
			On, Off
		}

		public UIMenuManager.TransitionType transitionType;

		public AnimationClip[] onAnimations;

		public AnimationClip[] offAnimations;

		public bool diableAllAfterOffTransition;

		public bool inspectorFoldout = false;
		
		public InvokerComponent OnTransitionOn;
		public InvokerComponent OnTransitionOff;

		//Input detection and the window between this duration after a transition has started
		//- This value is specific to each transition - This will default to set in the inspector
		public bool detectInputOnTransition;
		public bool detectInputOffTransition;
		
		public UIMenuTransition(UIMenuManager.TransitionType transitionType, AnimationClip[] newOnAnimations, AnimationClip[] newOffAnimations )
		{
			this.transitionType = transitionType;
			onAnimations = newOnAnimations;
			offAnimations = newOffAnimations;
		}
		
	}		
	
	public Animation animationComponent;
	
	public UIMenuTransition[] transitions;
	
	public bool disableAllAfterOffTransition;

	public bool debugTransitions;

	//Events which are fired after the OnTransition events
	public InvokerComponent OnActivate;
	public InvokerComponent OnDeactivate;
	
	//Background to be activated by this menu - if this is null retain the last activated (not deactivated) menu
	//This allows us to traverse menus with a background not wanting to be deactivated between
	//.e.g intro screens to main menu screens
	public UIMenu menuBackground;
	
	public bool keepCurrentBackground = false;
	
	private float deactivateDelay;
	private bool delayedDeactivate;
	
	private bool detectInputOnTransition;
	
	private UIMenuManager menuManager;
	
	public UITransitionState transitionState = UITransitionState.IDLE;
	
	public UIMenuManager currentMenuManager
	{
		// Assigning a manager, or null, resets the pending deactivate delay.
		set
		{
			deactivateDelay = 0;
			SetCurrentMenuManager(value);
		}
	}
	
	private void SetCurrentMenuManager(UIMenuManager manager)
	{
		menuManager = manager;
	}
	
	void Awake()
	{
	}
	
	//Activate this UIMenu and have it added to the stack of menus - the currently shown menu will be deactivated and added to the stack
	public void Activate(UIMenuManager manager)
	{
		// When keepCurrentBackground is set, the manager's background is left unchanged.
		if(!keepCurrentBackground)
		{
			if(menuBackground != null)
			{
				manager.backgroundMenu = menuBackground;
			}
			else
			{
				// Without its own background, the old background is detached from its manager
				// unless it is this menu.
				if( manager.backgroundMenu != null && manager.backgroundMenu != this )
				{
					manager.backgroundMenu.currentMenuManager = null;
				}
			}
		}
		
		
		//set the manager that activated this menu
		currentMenuManager = manager;
		
		// OnActivate must be assigned; Fire is called without a null check.
		OnActivate.Fire();	
	}
	
	void Update()
	{
		//Fire the delayed deactivate event
		if(delayedDeactivate)
		{
			deactivateDelay -= Time.deltaTime;
			if(deactivateDelay <= 0 )
			{
				//if we are switching backgorunds dont deactivate 
				//(as there is a race condition to activate if this updates first and activates everything)
				if(animationComponent != null && !animationComponent.isPlaying && this != menuManager.backgroundMenu 
					&& animationComponent[ menuManager.defaultTransitionType.ToString() + "." + UIMenuTransition.Direction.Off.ToString() ].normalizedTime >= 1 )
				{
					gameObject.SetActiveRecursively(false);
				}
				deactivateDelay = 0;
				delayedDeactivate = false;
			}
		}
	}
	
	//This menu is deactivated - it may or may not be in the stack, any pending transitions initiated on this menu need to check 
	//if they are in a deactivated state and deactivate after their transition is complete.
	public void Deactivate()
	{
		//if this is the last menu to request deactivation, then will be permitted to deactivate branches set to deactivate itself
		this.currentMenuManager = null;
		
		OnDeactivate.Fire();
	}
	
	//ShowMenu while on this menu - This menu will be added to the stack - useful when invoking via an InvokerComponent, does not return a menu
	public void ShowMenu(UIMenu menu, UIMenuManager.StackOptions stackOption )
	{
		// Activated before the manager call so the menu exists when the manager shows it.
		menu.gameObject.SetActiveRecursively(true);
		this.menuManager.ShowMenu(menu, stackOption);
	}

	//ShowMenu while on this menu this menu will be added to the stack - by menu name for invoking via an InvokerComponent - NOT RECOMMENDED FOR RUN TIME USE - use UIMenuManager.ShowMenu. Does not return a menu
	public void ShowMenu(string menuName, UIMenuManager.StackOptions stackOption)
	{
		this.menuManager.ShowMenu(menuName, stackOption);	
	}
	
	//Simple wrapper for UIMenuManager pop, useful for Invoker calls
	public void PopMenu()
	{
		this.menuManager.PopMenu();
	}
}
