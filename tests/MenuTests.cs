using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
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
		UIMenuManager.onUIMenuChanged += (shown, left) => changes.Add((shown, left));
		root.SetActive(true);
		return manager;
	}

	static UIMenu Menu(UIMenuManager manager, string name)
	{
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

		manager.ShowMenu(main, UIMenuManager.StackOptions.Push);
		manager.ShowMenu("Options", UIMenuManager.StackOptions.Push);
		EngineLoop.Step();
		Assert.True(options.gameObject.activeSelf);
		Assert.Same(options, manager.defaultMenu);

		manager.PopMenu();
		Assert.Same(main, manager.defaultMenu);
		Assert.True(main.gameObject.activeSelf);
		Assert.Equal((options, main), changes[1]);
		Assert.Equal((null, main), changes[2]);
	}
}
