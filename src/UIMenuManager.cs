using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

//Managers instances of menus and controls the interface to access them and store them in a stack
public class UIMenuManager : MonoBehaviour 
{
	public enum StackOptions
	{
		Push,
		Pop,
		Clear		
	};

	public enum TransitionOptions
	{
		//Default options are set in the UIMenuTransition class - thats why it has the TransitionBoth option to retain actual transition behaviour
		TransitionBoth,
		TransitionOnOnly,
		TransitionOffOnly,
		BothInstant
		
	};
	
	public enum TransitionType
	{
		Forward,
		Back,
		ForwardAlternative
	}
	
	//Menus of the directory, named as their prefabs
	public enum MenuID
	{
		PlayMenu
	}
	
	private static UIMenuManager uiMenuManagerInstance;
	
	public UIMenu defaultMenu;			//serialized for inspector
	public bool hideAllOnStart;

	public GameObject[] menusPrefabs;		//For serialization in the inspector

	public UIMenu[] menus; //Menu instances
	
	public Transform menuTransform;	//The transform to parent new instantiated menus to
		
	public TransitionType defaultTransitionType;
	
	//Count of the transitions being played
	//Greater than zero if any transitions are playing
	private float transitioning = 0; 	
	
	//Background menu preserved while being activated/deactivated
	//this will only be deactivated when another UIMeny actually uses a different background
	private List<UIMenu> menuStack = null;
	private UIMenu menuBackground = null;
	
	public UIMenu backgroundMenu
	{
		get { return menuBackground; }
		set { menuBackground = value; }
	}
	
	private Dictionary< string, object> menusDirectory = null;
	
	//We may wish to set a default menu to open post a level load
	//temporarily ignore the menu stack
	private bool postLoadMenuSet = false;
	private UIMenu postLoadMenu;
	
	private bool initialised = false;
	
	public static event Action<UIMenu, UIMenu> onUIMenuChanged;
	
	public void SetDefaultMenu(string defaultMenuName)
	{
		// Throws on an unknown name, and menuStack must already hold an entry at index 0.
		defaultMenu = (UIMenu)menusDirectory[defaultMenuName];
		menuStack[0] = defaultMenu;
	}
	
	void Awake()
	{
	}
	
	void OnDestroy()
	{
		// The event is static, so it is cleared here to drop handlers from objects that are gone.
		onUIMenuChanged = null;
	}
	
	public void OnPostLoad()
	{
		if(postLoadMenuSet)
		{
			// The current menu is pushed so that a pop after the load goes back to it; ShowMenu
			// pushes it when it is left, so it is added here only when it stays.
			if(postLoadMenu == defaultMenu)
			{
				menuStack.Add(defaultMenu);	//Accumulate just like the as the menu stack is likley to have underflowed
			}
			
			ShowMenu(postLoadMenu, StackOptions.Push);
			
			defaultMenu = postLoadMenu;
			postLoadMenuSet = false;
		}
	}
	
	//allow run time setting of postLoadMenu
	public void SetPostLoadMenu(UIMenu newPostLoadMenu)
	{
		postLoadMenu = newPostLoadMenu;
		postLoadMenuSet = true;
	}

	void Start()
	{
	
	}
	
	void OnEnable()
	{
		// Menus are only built when hideAllOnStart is set; otherwise Initialise has to be called
		// elsewhere before any ShowMenu.
		if(hideAllOnStart && !initialised)
		{
			Initialise();
		}	
	}
	
	//This call must occur after the UIMenu scripts have awoken to avoid wiping out
	//transition states set on Awake - SetActiveRecursively also activates all MonoBehaviours under a gameObject
	public void Initialise()
	{			
		//Get any pre-instantiated gameObjects in the hierarchy
		UIMenu[] existingMenus = this.GetComponentsInChildren<UIMenu>();

		//disable all and instantiate new menus
		foreach(UIMenu menu in existingMenus)
		{
			menu.gameObject.SetActiveRecursively(false);
		}

		//create container to hold all menuTransform instances (for stack)
		menusDirectory = new Dictionary<string, object>();
		menuStack = new List<UIMenu>();
		
		//Create prefab instances parented to the menuTransform and add to the directory
		foreach(GameObject menuPrefab in menusPrefabs)
		{
			GameObject prefabInst = (GameObject)GameObject.Instantiate(menuPrefab);
			
			prefabInst.transform.parent = menuTransform;
			
			UIMenu menu = prefabInst.GetComponent<UIMenu>();
			
			// Each prefab needs both a UIMenu and an Animation component, or this throws.
			menu.GetComponent<Animation>().Stop();
			menu.gameObject.SetActiveRecursively(false);
					
			// Keys are prefab names, so two prefabs sharing a name make Add throw.
			menusDirectory.Add(menuPrefab.name, menu);
		}
		
		initialised = true;
	}
	
	//ShowMenu with a specific UIMenu instance - will not instantiate but can be used for the first time 
	//Has the option to push the existing menu or set it as the source for any later pop
	//Pop will activate the last pushed menu
	public void ShowMenu(UIMenu menu, StackOptions stackOption )
	{				
		if(stackOption == StackOptions.Push )
		{
			// Pushing the menu already shown adds nothing, so the stack never records the same
			// menu twice in a row from this path.
			if(menu != defaultMenu && defaultMenu != null)//push default menu to stack only when leaving it
			{
				menuStack.Add(defaultMenu);
			}
			menu.Activate(this);
		}
		else if(stackOption == StackOptions.Pop )
		{
			PopMenu();
		}
		else if(stackOption == StackOptions.Clear )
		{
			ClearMenuStack();
		}
		
		if(onUIMenuChanged != null)
		{
			// Handlers get the new menu first and the one being left second, since defaultMenu has
			// not changed yet.
			onUIMenuChanged(menu, defaultMenu);
		}
		
		// With Pop or Clear the given menu is still shown and becomes defaultMenu, replacing the
		// popped one, which is deactivated as any menu left is.
		LeaveMenu(menu);
		menu.gameObject.SetActiveRecursively(true);
		
		defaultMenu = menu;
	}
	
	//Show a menu with a specified name (prefab gameObject name)
	public void ShowMenu(string menuName, StackOptions stackOption )
	{
		if(menusDirectory.ContainsKey(menuName))
		{
			UIMenu menu = (UIMenu)menusDirectory[menuName];

			ShowMenu(menu, stackOption);			
		}
		else 
		{
			Debug.LogError(this.gameObject + " doesn't contain a menu of name: " + menuName +"!");	
		}
	}
	
	
	public void PushMenu(UIMenu menu)
	{
		ShowMenu(menu, StackOptions.Push);
	}
	
	public void PushMenu(MenuID menu)
	{
		ShowMenu(menu.ToString(), StackOptions.Push);
	}
	
	//Pop back to a menu shown earlier, or show it in place of the stack when it is not in it
	public void ReturnTo(UIMenu menu)
	{
		while(menuStack.Count > 0 && defaultMenu != menu)
		{
			PopMenu();
		}
		
		if(defaultMenu != menu)
		{
			ShowMenu(menu, StackOptions.Clear);
		}
	}
	
	//Pop the last menu shown from the stack
	//This will remove the menu shown and return the default menu to the previous menu
	//Stack overflow should be considered so if the stack is empty, then we wont pop the default menu from the list
	public void PopMenu()
	{
		// An empty stack pops nothing, but listeners are still notified.
		if(menuStack.Count > 0)
		{
			//get default menu next in line
			UIMenu menu = menuStack[menuStack.Count - 1];		//-1 as acess is from 0 based arrays
			
			if(defaultMenu == menu)
			{
				Debug.Log("Popping onto the same menu, possible logical error");
			}
			
			//Now set default as the menu to pop to
			LeaveMenu(menu);
			defaultMenu = menu;
			
			//remove from stack
			menuStack.RemoveAt(menuStack.Count - 1);
			
			menu.gameObject.SetActiveRecursively(true);
			
			menu.Activate(this);
		}
		
		
		if(onUIMenuChanged != null)
		{
			onUIMenuChanged(null, defaultMenu);
		}
	}
	
	//Deactivate the menu being left for another, unless it stays as the background
	private void LeaveMenu(UIMenu menu)
	{
		if(defaultMenu != null && defaultMenu != menu && defaultMenu != menuBackground)
		{
			defaultMenu.Deactivate();
			defaultMenu.gameObject.SetActiveRecursively(false);
		}
	}
	
	//clear the entire stack (will keep the default menu but this will also be replaced if another menu is shown) 
	public void ClearMenuStack()
	{
		ClearMenuStack(true);
	}
	
	//clear the stack, optionally keeping the current menu
	public void ClearMenuStack(bool keepCurrentMenu)
	{
		// keepCurrentMenu only reactivates defaultMenu; the stack is emptied either way.
		if(keepCurrentMenu && defaultMenu != null )
		{
			defaultMenu.gameObject.SetActiveRecursively(true);
		}
		
		menuStack.Clear();
		
		if(onUIMenuChanged != null)
		{
			onUIMenuChanged(null, defaultMenu);
		}
	}

	void Update()
	{
	}
}
