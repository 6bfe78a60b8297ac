/*
 * Drives the save manager, the key/value save files and the rate-it prompt through a scripted
 * scene, and checks what listeners, files and menus end up holding. Objects are built inactive,
 * given their fields, then activated so that Awake sees the settings. Registering a
 * SaveGameManager listener calls it at once, and later triggers, store changes and document
 * updates call it again. SaveLoad round-trips a KeyValueCollection checked by a CRC and an end
 * key, and ReviewApp keeps its own save file while switching menus on a UIMenuManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : SceneTest
{
	/// <summary>
	/// xUnit builds a new test-class instance for each test, so every test starts with an empty
	/// list.
	/// </summary>
	readonly List<string> heard = new List<string>();

	/// <summary>
	/// The manager is added while inactive and then activated, so Awake runs with a fresh
	/// component. The authentication message then gives it the player id "player-1", which every
	/// listener below receives as its first argument.
	/// </summary>
	SaveGameManager Manager()
	{
		GameObject go = Inactive("SaveGameManager");
		SaveGameManager manager = go.AddComponent<SaveGameManager>();
		go.SetActive(true);
		go.SendMessage("OnAuthenticationChanged", "player-1");
		return manager;
	}

	[Fact]
	public void AListenerIsCalledAtOnceAndOnEveryTriggerAfterPrefsAreWritten()
	{
		SaveGameManager manager = Manager();
		// Registering runs the listener at once with the current player, so one entry exists
		// before any trigger.
		SaveGameManager.RegistrationHelper(ref SaveGameManager.onLevelEndedEvent, (player, device, authenticated) => heard.Add(player));
		Assert.Equal(new[] { "player-1" }, heard);

		PlayerPrefs.SetInt("Coins", 5);
		// The trigger calls the same listener a second time.
		SaveGameManager.Trigger(SaveGameManager.onLevelEndedEvent, true);
		Assert.Equal(2, heard.Count);
		// Clearing the scene must not lose the value set before the trigger.
		EngineLoop.Clear();
		Assert.Equal(5, PlayerPrefs.GetInt("Coins"));

		// An immediate save also reaches the level-ended listener, which makes the third call.
		SaveGameManager.SaveImmediate();
		Assert.Equal(3, heard.Count);
	}

	[Fact]
	public void AKeyValueChangeReloadsOwnersAndCallsTheKeysListenerOrTheWildcard()
	{
		SaveGameManager manager = Manager();
		SaveGameManager.RegistrationHelper(ref SaveGameManager.onAwakeEvent, (p, d, a) => heard.Add("load"));
		SaveGameManager.RegistrationHelper(ref SaveGameManager.onCloudSyncKeyValueEvent, "stats", (p, d, a) => heard.Add("stats"));
		SaveGameManager.RegistrationHelper(ref SaveGameManager.onCloudSyncKeyValueEvent, "stats", (p, d, a) => heard.Add("stats2"));
		SaveGameManager.RegistrationHelper(ref SaveGameManager.onCloudSyncKeyValueEvent, "*", (p, d, a) => heard.Add("any"));
		Assert.Equal(new[] { "load", "stats", "stats2", "any" }, heard);
		heard.Clear();

		// One change carrying two keys is expected to run the awake listener first, then both
		// "stats" listeners in registration order, then the wildcard once.
		manager.gameObject.SendMessage("OnKeyValueStoreDidChange", new List<object> { "stats", "coins" });
		Assert.Equal(new[] { "load", "stats", "stats2", "any" }, heard);

		// A change that arrives before sign-in has no player id yet
		typeof(SaveGameManager).GetField("playerID", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
		manager.gameObject.SendMessage("OnKeyValueStoreDidChange", new List<object> { "coins" });
		// The first four entries come from the change above. With no player id, the "coins" change
		// must still reload owners and fall through to the wildcard, because "coins" has no
		// listener of its own.
		Assert.Equal(new[] { "load", "any" }, heard.GetRange(4, 2));

		// With triggers disabled, a change for a key that has listeners adds nothing, so the count
		// stays at 6.
		manager.disableTrigger = true;
		manager.gameObject.SendMessage("OnKeyValueStoreDidChange", new List<object> { "stats" });
		Assert.Equal(6, heard.Count);
	}

	[Fact]
	public void ADocumentUpdateCallsTheDocumentsListener()
	{
		SaveGameManager manager = Manager();
		SaveGameManager.RegistrationHelper(ref SaveGameManager.onCloudSyncDocumentEvent, "save1", (p, d, a) => heard.Add("save1"));
		heard.Clear();
		// The update message carries an empty list, so the listener can only be picked from the
		// static document table. The table is cleared before the assert so that it does not leak
		// into later tests.
		iCloudManager.documents["save1"] = new iCloudManager.iCloudDocument { key = "save1" };
		manager.gameObject.SendMessage("OnDocumentStoreUpdated", new List<iCloudManager.iCloudDocument>());
		iCloudManager.documents.Clear();
		Assert.Equal(new[] { "save1" }, heard);
	}

	[Fact]
	public void AwakeKeepsTheManagerAcrossLevelsAndCanClearThePrefs()
	{
		PlayerPrefs.SetInt("Coins", 5);
		GameObject go = Inactive("SaveGameManager");
		// The flag is set before activation so that Awake sees it and wipes the "Coins" pref
		// written just above.
		go.AddComponent<SaveGameManager>().clearPlayerPrefsData = true;
		go.SetActive(true);
		Assert.False(PlayerPrefs.HasKey("Coins"));
		EngineLoop.LoadLevel(1);
		// Unity's bool conversion on a GameObject is false once it has been destroyed, so this
		// checks that the manager survived the level load.
		Assert.True(go);

		PlayerPrefs.SetInt("Coins", 6);
		// A value written just before quitting must still be readable after the scene is cleared.
		EngineLoop.ApplicationQuit();
		EngineLoop.Clear();
		Assert.Equal(6, PlayerPrefs.GetInt("Coins"));
	}

	static KeyValueCollection Collection()
	{
		KeyValueCollection collection = new KeyValueCollection();
		// The values cover a comma, backslashes with a newline, an int and a float. The empty
		// "END" entry is the end key that loads look for.
		collection.Add("name", "a,b");
		collection.Add("path", "C:\\new\\tmp\nx");
		collection.Add("runs", 3);
		collection.Add("hours", 1.5f);
		collection.Add("END", "");
		return collection;
	}

	[Fact]
	public void ASaveIsReadBackAndATamperedFileIsRefused()
	{
		uint crc = SaveLoad.Save(Collection(), "test.save", (int)SaveLoad.SaveLoadBackupLocations.NoBackup);
		Assert.Equal(SaveLoad.LoadResult.LoadSuccess, SaveLoad.LoadCRCWithBackup("test.save", out ulong loaded, "END"));
		// Save returns a uint CRC, which xUnit compares with the ulong read back.
		Assert.Equal(crc, loaded);
		Assert.Equal("a,b", SaveLoad.GetString("name", ""));
		Assert.Equal("C:\\new\\tmp\nx", SaveLoad.GetString("path", ""));
		Assert.Equal(3, SaveLoad.GetInt("runs"));
		Assert.Equal(1.5f, SaveLoad.GetFloat("hours"));
		Assert.Equal(7, SaveLoad.GetInt("missing", 7));
		// Splitting the stored "a,b" by comma gives back the two parts.
		Assert.Equal(new List<string> { "a", "b" }, StringUtils.CommaSeparatedValuesToList(SaveLoad.GetString("name", ""), StringUtils.CommaSeparatedSplitMethod.SplitMethod.String));

		string path = Path.Combine(Application.persistentDataPath, "test.save");
		// The file is plain text holding "runs=3", so this edit changes only the data and not the
		// stored checksum. The load is then expected to report Corrupt, and a wrong end key gives
		// the same result.
		File.WriteAllText(path, File.ReadAllText(path).Replace("runs=3", "runs=9"));
		Assert.Equal(SaveLoad.LoadResult.Corrupt, SaveLoad.LoadCRCWithBackup("test.save", out loaded, "END"));
		Assert.Equal(SaveLoad.LoadResult.Corrupt, SaveLoad.LoadCRCWithBackup("test.save", out loaded, "OTHER_END"));

		// Passing true is expected to remove the file, so the next load reports NoFile.
		SaveLoad.WipeData("test.save", true);
		Assert.Equal(SaveLoad.LoadResult.NoFile, SaveLoad.LoadCRCWithBackup("test.save", out loaded, "END"));
	}

	[Fact]
	public void TheBackupIsLoadedWhenTheFileIsBroken()
	{
		SaveLoad.Save(Collection(), "test.save", (int)SaveLoad.SaveLoadBackupLocations.Backup);
		// The main file is replaced by one line with no end key. The load must still succeed with
		// runs equal to 3, which can only come from the backup kept by the Backup option.
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "test.save"), "runs=9\n");
		Assert.Equal(SaveLoad.LoadResult.LoadSuccess, SaveLoad.LoadCRCWithBackup("test.save", out ulong crc, "END"));
		Assert.Equal(3, SaveLoad.GetInt("runs"));
	}
}

public class ReviewTests : SceneTest
{
	UIMenuManager menus;

	/// <summary>
	/// Sets the static launch date hoursSinceLaunch hours in the past and builds a menu manager
	/// with three inactive menu prefabs, each with UIMenu and Animation. It shows "Main" first so
	/// that every test has a known default menu before the prompt is tried.
	/// </summary>
	ReviewApp Review(double hoursSinceLaunch, float minHoursToPrompt = 0)
	{
		ReviewApp.launchDate = DateTime.UtcNow.AddHours(-hoursSinceLaunch);
		GameObject ui = Inactive("UI");
		menus = ui.AddComponent<UIMenuManager>();
		menus.hideAllOnStart = true;
		menus.menuTransform = ui.transform;
		menus.menusPrefabs = new[] { Inactive("Main"), Inactive("RateIt"), Inactive("PlayMenu") };
		foreach (GameObject prefab in menus.menusPrefabs)
		{
			prefab.AddComponent<UIMenu>();
			prefab.AddComponent<Animation>();
		}
		ui.SetActive(true);
		menus.ShowMenu("Main", UIMenuManager.StackOptions.Push);

		GameObject go = Inactive("ReviewApp");
		ReviewApp review = go.AddComponent<ReviewApp>();
		review.uiManager = menus;
		review.rateItMenu = Menu("RateIt");
		review.minHoursToPrompt = minHoursToPrompt;
		go.SetActive(true);
		return review;
	}

	UIMenu Menu(string name)
	{
		// Menus are looked up by name in the manager's private directory, so the asserts can
		// compare the same instances.
		return (UIMenu)Field<Dictionary<string, object>>(menus, "menusDirectory")[name];
	}

	[Fact]
	public void ThePromptIsShownOnceItsThresholdsAreMetAndNotAfterRating()
	{
		// With a one-hour minimum the prompt is expected to stay hidden. Lowering the minimum to 0
		// makes RateIt the default menu, and ReturnToMenu goes back to Main.
		ReviewApp review = Review(48, 1);
		review.ShowRateItPrompt();
		Assert.Same(Menu("Main"), menus.defaultMenu);

		review.minHoursToPrompt = 0;
		review.ShowRateItPrompt();
		Assert.Same(Menu("RateIt"), menus.defaultMenu);
		review.ReturnToMenu();
		Assert.Same(Menu("Main"), menus.defaultMenu);

		// Rating now is expected to open PlayMenu. After that menu is popped, the prompt no longer
		// shows.
		ReviewApp.RateItNowStatic();
		Assert.Same(Menu("PlayMenu"), menus.defaultMenu);
		menus.PopMenu();
		review.ShowRateItPrompt();
		Assert.Same(Menu("Main"), menus.defaultMenu);
	}

	[Fact]
	public void RemindLaterWaitsItsHoursALaterLevelStillPromptsNeverRemindStopsAndNoLaunchDateStops()
	{
		ReviewApp review = Review(48);
		review.ShowRateItPrompt();
		Assert.Same(Menu("RateIt"), menus.defaultMenu);
		// Right after "remind me later" the prompt stays hidden. Moving the launch date back 25
		// more hours and completing a level shows it again.
		ReviewApp.RemindMeLaterStatic();
		review.ReturnToMenu();
		review.ShowRateItPrompt();
		Assert.Same(Menu("Main"), menus.defaultMenu);
		ReviewApp.launchDate = ReviewApp.launchDate.AddHours(-25);
		review.LevelCompleted();
		review.ShowRateItPrompt();
		Assert.Same(Menu("RateIt"), menus.defaultMenu);
		review.ReturnToMenu();

		// Each Review call builds a new UI, so the assertions check the newest menus. A "never"
		// choice that is saved must also stop a fresh ReviewApp from prompting.
		ReviewApp never = Review(49);
		never.NeverPromptRateAgain();
		never.ShowRateItPrompt();
		Assert.Same(Menu("Main"), menus.defaultMenu);
		never.Save(null, null, false);
		Review(49).ShowRateItPrompt();
		Assert.Same(Menu("Main"), menus.defaultMenu);

		ReviewApp noDate = Review(2);
		// A default DateTime launch date stops the prompt even though the threshold is 0.
		ReviewApp.launchDate = new DateTime();
		noDate.ShowRateItPrompt();
		Assert.Same(Menu("Main"), menus.defaultMenu);
	}

	[Fact]
	public void TheRatingIsSavedAndACorruptSaveKeepsTheCountsAsTheyWere()
	{
		ReviewApp review = Review(48);
		review.Rated();
		review.Save(null, null, false);

		ReviewApp next = Review(49);
		// The next ReviewApp is expected to load the first-run hour that the earlier one saved.
		Assert.Equal(Field<float>(review, "firstRanHour"), Field<float>(next, "firstRanHour"));
		next.ShowRateItPrompt();
		Assert.Same(Menu("Main"), menus.defaultMenu);

		KeyValueCollection corrupt = new KeyValueCollection();
		corrupt.Add("ID_RATE_FIRST_HOUR", 5f);
		corrupt.Add("ID_RATE_LAST_PROMPTED_HOUR", 40f);
		corrupt.Add("ID_REVIEW_APP_END", "");
		// After loading this file, the last-prompted hour is expected to read 0 and not the 40
		// written here.
		SaveLoad.Save(corrupt, "review.save", 0);
		next.Load(null, null, false);
		Assert.Equal(0f, Field<float>(next, "lastPromptedHour"));

		next.DeleteSaveData(null, null, false);
		Assert.Equal(SaveLoad.LoadResult.NoFile, SaveLoad.LoadCRCWithBackup("review.save", out ulong crc, "ID_REVIEW_APP_END"));
	}
}
