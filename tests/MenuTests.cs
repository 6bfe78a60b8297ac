/*
 * Tests UIMenuManager's menu stack: pushing, popping, clearing, returning to a menu, backgrounds,
 * post-load menus and the onUIMenuChanged event. Each manager is built on an inactive root whose
 * prefabs carry a UIMenu and an Animation. Once active, it holds a menu for each prefab in its
 * private menusDirectory, keyed by prefab name, parented under the manager and hidden because
 * hideAllOnStart is set. Menu and the branch tests' Manager read that directory by field name.
 * Recorder, which the other test files share, counts Heard calls and logs input and visibility
 * messages by name.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// Every (shown, left) pair reported by onUIMenuChanged, in the order it was raised.
	/// </summary>
	readonly List<(UIMenu shown, UIMenu left)> changes = new List<(UIMenu, UIMenu)>();

	static GameObject MenuPrefab(string name)
	{
		GameObject prefab = Inactive(name);
		prefab.AddComponent<UIMenu>();
		prefab.AddComponent<Animation>();
		return prefab;
	}

	UIMenuManager Manager(params string[] menus)
	{
		GameObject root = Inactive("UI");
		UIMenuManager manager = root.AddComponent<UIMenuManager>();
		manager.hideAllOnStart = true;
		manager.menuTransform = root.transform;
		manager.menusPrefabs = System.Array.ConvertAll(menus, MenuPrefab);
		// The event is static, so the handler is attached to the class rather than to this
		// manager.
		UIMenuManager.onUIMenuChanged += (shown, left) => changes.Add((shown, left));
		root.SetActive(true);
		return manager;
	}

	static UIMenu Menu(UIMenuManager manager, string name)
	{
		// The as-cast gives null if the entry is not a UIMenu.
		return Field<Dictionary<string, object>>(manager, "menusDirectory")[name] as UIMenu;
	}

	[Fact]
	public void PushedMenuIsShownAndPopReturnsToTheFirst()
	{
		UIMenuManager manager = Manager("Main", "Options");
		UIMenu main = Menu(manager, "Main"), options = Menu(manager, "Options");
		Assert.False(main.gameObject.activeSelf);
		Assert.False(options.gameObject.activeSelf);
		Assert.Same(manager.transform, main.transform.parent);

		// Main is pushed by reference and Options by name. After a step Options is active, Main is
		// hidden, and defaultMenu is the top menu.
		manager.ShowMenu(main, UIMenuManager.StackOptions.Push);
		manager.ShowMenu("Options", UIMenuManager.StackOptions.Push);
		EngineLoop.Step();
		Assert.True(options.gameObject.activeSelf);
		Assert.False(main.gameObject.activeSelf);
		Assert.Same(options, manager.defaultMenu);

		// The pop brings back Main. By then the recorded changes hold (options, main) second and
		// (null, main) third.
		manager.PopMenu();
		Assert.Same(main, manager.defaultMenu);
		Assert.True(main.gameObject.activeSelf);
		Assert.False(options.gameObject.activeSelf);
		Assert.Equal((options, main), changes[1]);
		Assert.Equal((null, main), changes[2]);

		// The first menu was shown with nothing before it, so there is nothing more to pop
		manager.PopMenu();
		Assert.Same(main, manager.defaultMenu);
	}
}

public class MenuBranchTests : SceneTest
{
	static UIMenuManager Manager(out UIMenu main, out UIMenu options)
	{
		GameObject root = Inactive("UI");
		UIMenuManager manager = root.AddComponent<UIMenuManager>();
		manager.hideAllOnStart = true;
		manager.menuTransform = root.transform;
		// The prefab names "Main" and "Options" become the directory keys read below.
		manager.menusPrefabs = new[] { Inactive("Main"), Inactive("Options") };
		foreach (GameObject prefab in manager.menusPrefabs)
		{
			prefab.AddComponent<UIMenu>();
			prefab.AddComponent<Animation>();
		}
		root.SetActive(true);
		Dictionary<string, object> directory = Field<Dictionary<string, object>>(manager, "menusDirectory");
		main = (UIMenu)directory["Main"];
		options = (UIMenu)directory["Options"];
		return manager;
	}

	[Fact]
	public void PopOnAnEmptyStackKeepsTheMenuAndAnUnknownNameShowsNothing()
	{
		UIMenuManager manager = Manager(out UIMenu main, out UIMenu options);
		// Clear leaves the stack empty, so the pop that follows keeps Main shown.
		manager.ShowMenu(main, UIMenuManager.StackOptions.Clear);
		manager.PopMenu();
		Assert.Same(main, manager.defaultMenu);

		// An unknown name changes nothing: Main stays the default menu and Options stays hidden.
		manager.ShowMenu("Missing", UIMenuManager.StackOptions.Push);
		Assert.Same(main, manager.defaultMenu);
		Assert.False(options.gameObject.activeSelf);
	}

	[Fact]
	public void ClearEmptiesTheStackSoPopStaysAndReturnToPopsBack()
	{
		UIMenuManager manager = Manager(out UIMenu main, out UIMenu options);
		manager.ShowMenu(main, UIMenuManager.StackOptions.Push);
		manager.PushMenu(options);
		// ReturnTo pops back down to Main.
		manager.ReturnTo(main);
		Assert.Same(main, manager.defaultMenu);

		manager.PushMenu(options);
		// After the stack is cleared under Options, a pop has nothing to return to, so Options
		// remains.
		manager.ClearMenuStack();
		manager.PopMenu();
		Assert.Same(options, manager.defaultMenu);
	}

	[Fact]
	public void AMenuWithABackgroundHandsItToTheManagerAndFiresOnActivate()
	{
		UIMenuManager manager = Manager(out UIMenu main, out UIMenu options);
		GameObject listener = new GameObject("Listener");
		Recorder recorder = listener.AddComponent<Recorder>();
		// Showing Options hands its background menu, Main, to the manager. OnActivate sends
		// "Heard" to the listener, which the Recorder counts.
		options.menuBackground = main;
		options.OnActivate.target = listener;
		options.OnActivate.message = "Heard";

		manager.ShowMenu(options, UIMenuManager.StackOptions.Push);
		Assert.Same(main, manager.backgroundMenu);
		Assert.Equal(1, recorder.heard);

		// A menu without its own background lets go of the old one.
		options.menuBackground = null;
		// Main needs its manager set so that its own ShowMenu reaches that manager. The test still
		// expects Main as the background and a second OnActivate.
		main.currentMenuManager = manager;
		main.ShowMenu(options, UIMenuManager.StackOptions.Push);
		Assert.Same(main, manager.backgroundMenu);
		Assert.Equal(2, recorder.heard);
	}

	[Fact]
	public void APostLoadMenuIsPushedOnPostLoad()
	{
		UIMenuManager manager = Manager(out UIMenu main, out UIMenu options);
		manager.ShowMenu(main, UIMenuManager.StackOptions.Push);
		// OnPostLoad pushes the menu set here on top of Main, so a single pop returns to Main.
		manager.SetPostLoadMenu(options);
		manager.OnPostLoad();
		Assert.Same(options, manager.defaultMenu);
		manager.PopMenu();
		Assert.Same(main, manager.defaultMenu);
	}
}

public class Recorder : MonoBehaviour
{
	public int heard;
	public readonly List<string> messages = new List<string>();

	void Heard() { heard++; }
	void OnInputDown(UIElementInputData data) { messages.Add("down"); }
	void OnInputUp(UIElementInputData data) { messages.Add("up"); }
	void OnInputCanceled(UIElementInputData data) { messages.Add("canceled"); }
	void OnBecameVisible() { messages.Add("visible"); }
	void OnBecameInvisible() { messages.Add("invisible"); }
}
