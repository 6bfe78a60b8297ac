// The start: does the engine's part for a boot scene of the game's own objects, runs frames on the
// stand-in loop and prints what they did. Saved data stays beside the program, so a second run reads
// back the stats the first one saved.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Runs the caller's setup straight after adding, so on an inactive object the fields are set
	/// before the component wakes.
	/// </summary>
	static T Add<T>(GameObject go, Action<T> setUp = null) where T : Component
	{
		T component = go.AddComponent<T>();
		setUp?.Invoke(component);
		return component;
	}

	/// <summary>
	/// Created inactive, so components added to it and to its children stay unwoken until
	/// SetActive(true).
	/// </summary>
	static GameObject Inactive(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	// A child of the inactive boot scene wakes with it.
	static GameObject Child(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// A root menu object with UIMenu and Animation, and one button child 10 units ahead with a 4
	/// by 2 by 1 collider and a UIElement.
	/// </summary>
	static GameObject MenuPrefab(string name, string buttonName)
	{
		GameObject menu = Inactive(name);
		Add<UIMenu>(menu);
		Add<Animation>(menu);
		GameObject button = new GameObject(buttonName);
		button.transform.parent = menu.transform;
		button.transform.localPosition = new Vector3(0, 0, 10);
		Add<Collider>(button, c => c.size = new Vector3(4, 2, 1));
		Add<UIElement>(button);
		return menu;
	}

	/// <summary>
	/// Puts the mouse at x on the bottom edge, sets button 0 down or up, then runs two frames.
	/// </summary>
	static void Press(float x, bool down)
	{
		Input.mousePosition = new Vector3(x, 0, 0);
		Input.SetMouseButton(0, down);
		EngineLoop.Step(2);
	}

	static void Main()
	{
		// Set before anything is built or woken.
		Debug.enabled = false;

		// The boot scene, built inactive and woken as the engine wakes a loaded scene.
		GameObject boot = Inactive("Boot");
		Add<SaveGameManager>(Child("SaveGameManager", boot));
		Add<AnalyticsManager>(Child("AnalyticsManager", boot));

		GameObject statsObject = Child("Statistics", boot);
		// Both counters are children of Statistics and are handed to StatisticsManager in this
		// order.
		StatCounter rankXP = Add<StatCounter>(Child("RankXP", statsObject), c => c.statID = StatisticsManager.StatID.RankXP);
		StatCounter hits = Add<StatCounter>(Child("TotalHits", statsObject), c => c.statID = StatisticsManager.StatID.TotalHits);
		Add<StatisticsManager>(statsObject, s => s.stats = new[] { rankXP, hits });

		GameObject mainCamera = Child("Main Camera", boot);
		// The tag that Unity's Camera.main looks up.
		mainCamera.tag = "MainCamera";
		Add<Camera>(mainCamera);
		// Kept to check afterwards whether MusicController started the Theme clip.
		AudioSource music = Add<AudioSource>(mainCamera);
		Add<MusicController>(mainCamera, m => m.music = new AudioClip { name = "Theme" });
		Add<SceneSpecificSetup>(mainCamera);

		GameObject ui = Child("UI", boot);
		Camera uiCamera = Add<Camera>(Child("UICamera", ui));
		UIMenuManager menus = Add<UIMenuManager>(ui, m =>
		{
			m.hideAllOnStart = true;
			m.menuTransform = ui.transform;
			// PlayMenu and RateIt are the object names that ShowMenu is called with below.
			m.menusPrefabs = new[] { MenuPrefab("PlayMenu", "PlayButton"), MenuPrefab("RateIt", "RateButton") };
		});
		Add<UIElementManager>(ui, m =>
		{
			// One input camera, the UI camera, and one priority layer with mask 0.
			m.inputCameras = new[] { new UIElementManager.InputCameraParameters { camera = uiCamera } };
			m.priorityLayers = new LayerMask[] { 0 };
		});

		GameObject toggleObject = Child("MusicToggle", boot);
		UIToggle toggle = Add<UIToggle>(toggleObject, t => t.toggleStates = new[]
		{
			new UIToggle.ToggleState { name = "Off", toggleStateObject = new GameObject("Off"), onActivatedEvent = new InvokerComponent(), onDeactivatedEvent = new InvokerComponent() },
			new UIToggle.ToggleState { name = "On", toggleStateObject = new GameObject("On"), onActivatedEvent = new InvokerComponent(), onDeactivatedEvent = new InvokerComponent() },
		});

		GameObject scoreObject = Child("Score", boot);
		TextMesh hudText = Add<TextMesh>(scoreObject);
		// This counter writes to the TextMesh on the same object, which is printed after the score
		// frames.
		StatCounter hudScore = Add<StatCounter>(scoreObject, c => c.hudElement = hudText);
		ScoreCounter score = Add<ScoreCounter>(scoreObject, s =>
		{
			// The score goes to the RankXP counter and accuracy to TotalHits, the same counters
			// StatisticsManager holds.
			s.scoreCounter = rankXP;
			s.hudDisplayScoreCounter = hudScore;
			s.accuracyCounter = hits;
			s.slideOnOff = scoreObject.AddComponent<SlideOnOff>();
		});

		// A static value, set before ReviewApp is added and woken.
		ReviewApp.launchDate = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		Add<ReviewApp>(Child("ReviewApp", boot), r => { r.uiManager = menus; });

		// The menu prefabs and the toggle's state objects are roots outside boot, so this wakes
		// only the boot hierarchy.
		boot.SetActive(true);
		EngineLoop.Step();
		Console.WriteLine("Stats read back from the last run: RankXP " + rankXP.Count + ", TotalHits " + hits.Count);
		Console.WriteLine("Music on the main camera: " + (music.isPlaying ? music.clip.name : "none"));

		// Menus: the play menu shown, its button pressed and released with the mouse.
		menus.ShowMenu("PlayMenu", UIMenuManager.StackOptions.Push);
		UIElement playButton = menus.defaultMenu.GetComponentInChildren<UIElement>();
		EngineLoop.Step();
		Console.WriteLine("Menu shown: " + menus.defaultMenu.name);
		Press(0, true);
		Console.WriteLine("PlayButton pressed: " + State(playButton));
		Press(0, false);
		Console.WriteLine("PlayButton released: " + State(playButton));
		menus.ShowMenu("RateIt", UIMenuManager.StackOptions.Push);
		Console.WriteLine("Menu pushed: " + menus.defaultMenu.name);
		menus.PopMenu();
		Console.WriteLine("Menu popped back to: " + menus.defaultMenu.name);

		toggle.ChangeToggleState();
		Console.WriteLine("Music toggle: " + toggle.toggleStates[toggle.currentToggleStateIndex].name);

		// Scores queued with delays and tallied on the HUD over the frames.
		score.ResetScore();
		// Two scores queued with delays of 0.1 and 0.3 and 25 added at once; then 30 frames run
		// before the HUD text is read.
		score.QueueDelayedScore(100, 0.1f);
		score.QueueDelayedScore(50, 0.3f);
		score.AddScore(25);
		hits.AddCount(3);
		EngineLoop.Step(30);
		Console.WriteLine("Score on the HUD: " + hudText.text);

		// Saved at once, as the end of a level does.
		Add<SaveAndReportScore>(new GameObject("SaveAndReportScore"));
		EngineLoop.Step();
		Console.WriteLine("Stats saved: RankXP " + rankXP.Count + ", TotalHits " + hits.Count + " (in " + Application.persistentDataPath + ")");
	}

	static string State(UIElement element)
	{
		// Reads UIElement's private instance field "state" by reflection and returns its value as
		// text.
		return typeof(UIElement).GetField("state", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(element).ToString();
	}
}
