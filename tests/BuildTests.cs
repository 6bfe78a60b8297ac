/*
 * Tests for build-dependent setup: BuildRestrictions overriding a component's material, scale,
 * position, font and text; keeper objects that outlive a level load while their copies go; scene
 * setup that starts the main camera's music; and the prompt for a spin bought in the store.
 * Restricted makes BuildParameters for a mobile, full-content, high-quality build and a logo whose
 * every override uses the one restriction passed in, so that argument alone decides whether all of
 * them apply.
 */
using UnityEngine;
using Xunit;

public class BuildTests : SceneTest
{
	/// <summary>
	/// Matches the build that Restricted sets up. It is made anew on each call, so the equality
	/// assertion compares values, not one shared instance.
	/// </summary>
	static Restrictions Mobile() { return new Restrictions(Platform.Mobile, Content.Full, Quality.High, DebugConfig.None); }

	BuildRestrictions Restricted(Restrictions match)
	{
		GameObject settings = Inactive("BuildParameters");
		BuildParameters parameters = settings.AddComponent<BuildParameters>();
		parameters.platformSetting = Platform.Mobile;
		parameters.contentSetting = Content.Full;
		parameters.qualitySetting = Quality.High;
		settings.SetActive(true);

		GameObject go = Inactive("Logo");
		// Baseline for the unmatched case: one material with no shader, unit scale and the text
		// Desktop.
		go.AddComponent<Renderer>().materials = new[] { new Material() };
		go.AddComponent<TextMesh>().text = "Desktop";
		BuildRestrictions restrictions = go.AddComponent<BuildRestrictions>();
		Material mobileMaterial = new Material { shader = new Shader { name = "Mobile" } };
		restrictions.materialPerRestriction = new[] { new BuildRestrictions.MaterialPerRestriction(match, new[] { mobileMaterial }) };
		restrictions.localScalePerRestriction = new[] { new BuildRestrictions.LocalScalePerRestriction(match, new Vector3(2, 2, 2)) };
		restrictions.localPositionPerRestriction = new[] { new BuildRestrictions.LocalPositionPerRestriction(match, new Vector3(0, 5, 0)) };
		restrictions.fontPerRestriction = new[] { new BuildRestrictions.FontPerRestriction(match, new Font { name = "Small" }, mobileMaterial) };
		restrictions.textMeshTextPerPlatform = new[] { new BuildRestrictions.TextMeshTextPerRestriction(match, "Mobile") };
		// The first test expects this object to outlive LoadLevel while this flag is set.
		restrictions.neverDestroyImmeditely = true;
		go.SetActive(true);
		return restrictions;
	}

	[Fact]
	public void ARestrictionEqualInValueAppliesItsMaterialScalePositionFontAndText()
	{
		BuildRestrictions restrictions = Restricted(Mobile());
		Assert.Equal(Platform.Mobile, BuildParameters.platform);
		Assert.Equal(Mobile(), RestrictionSettings.currentRestrictions);
		Assert.Equal("Mobile", restrictions.GetComponent<Renderer>().materials[0].shader.name);
		Assert.Equal(new Vector3(2, 2, 2), restrictions.transform.localScale);
		Assert.Equal(new Vector3(0, 5, 0), restrictions.transform.localPosition);
		Assert.Equal("Small", restrictions.GetComponent<TextMesh>().font.name);
		Assert.Equal("Mobile", restrictions.GetComponent<TextMesh>().text);

		// Loading level 1 must leave the restricted component alive.
		EngineLoop.LoadLevel(1);
		Assert.True(restrictions != null);
	}

	[Fact]
	public void ARestrictionForAnotherBuildAppliesNothing()
	{
		BuildRestrictions restrictions = Restricted(new Restrictions(Platform.Desktop, Content.Full, Quality.High, DebugConfig.None));
		// The Desktop restriction does not match this build, so the baseline stays.
		Assert.Null(restrictions.GetComponent<Renderer>().materials[0].shader);
		Assert.Equal(Vector3.one, restrictions.transform.localScale);
		Assert.Equal("Desktop", restrictions.GetComponent<TextMesh>().text);
	}

	static T Keeper<T>(string name) where T : MonoBehaviour
	{
		// Unlike Inactive, this adds T straight to a fresh GameObject.
		return new GameObject(name).AddComponent<T>();
	}

	[Fact]
	public void KeepersKeepTheFirstInstanceAcrossLevelsAndDropTheRest()
	{
		AudioControllerSingleton audio = Keeper<AudioControllerSingleton>("Audio");
		AudioControllerSingleton audioCopy = Keeper<AudioControllerSingleton>("Audio copy");
		// The second audio keeper is disabled as soon as it is added.
		Assert.False(audioCopy.enabled);
		AmbientSoundController ambient = Keeper<AmbientSoundController>("Ambient");
		ambient.gameObject.AddComponent<AudioSource>();
		AmbientSoundController ambientCopy = Keeper<AmbientSoundController>("Ambient copy");
		AndroidResolutionControl resolution = Keeper<AndroidResolutionControl>("Resolution");
		AndroidResolutionControl resolutionCopy = Keeper<AndroidResolutionControl>("Resolution copy");
		GameObject chopper = new GameObject("Chopper") { tag = "StartChopper" };
		GameObject chopperActivator = Inactive("ChopperActivator");
		chopperActivator.AddComponent<StartScreenChopperActivator>().startScreenChopperTag = "StartChopper";
		chopperActivator.SetActive(true);
		EngineLoop.Step();

		// After level 2 loads, the first of each keeper and the tagged chopper remain, while every
		// copy and the activator's own object are gone.
		EngineLoop.LoadLevel(2);
		Assert.True(audio != null && ambient != null && resolution != null && chopper != null);
		Assert.True(audioCopy == null && ambientCopy == null && resolutionCopy == null && chopperActivator == null);
	}

	[Fact]
	public void TheSceneStartsTheMainCamerasMusicAndTheLevelNameKeepsItsText()
	{
		GameObject cameraObject = new GameObject("Camera") { tag = "MainCamera" };
		cameraObject.AddComponent<Camera>();
		Keeper<SceneSpecificSetup>("Setup");
		// This first frame runs while the main camera has no AudioSource or MusicController.
		EngineLoop.Step();

		AudioSource source = cameraObject.AddComponent<AudioSource>();
		cameraObject.AddComponent<MusicController>().music = new AudioClip { name = "Theme" };
		Keeper<SceneSpecificSetup>("Setup");
		// A second setup, run after both are added, must start the camera's source on the Theme
		// clip.
		EngineLoop.Step();
		Assert.True(source.isPlaying);
		Assert.Equal("Theme", source.clip.name);

		GameObject label = Inactive("LevelName");
		TextMesh text = label.AddComponent<TextMesh>();
		text.text = "Jungle";
		label.AddComponent<ShowLevelName>().textMesh = text;
		label.SetActive(true);
		EngineLoop.Step();
		text.text = "Changed";
		// ShowLevelName keeps the text from its first frame in originalText, so changing the text
		// to Changed still leaves Jungle there.
		Assert.Equal("Jungle", Field<string>(label.GetComponent<ShowLevelName>(), "originalText"));
	}

	[Fact]
	public void ASpinBoughtInTheStoreShowsThePromptOnceAndOneFromLaunchDoesNot()
	{
		GameObject go = Inactive("Spin");
		GameObject prompt = Inactive("SpinPrompt");
		go.AddComponent<ShowSpinPrompt>().spinPrompt = prompt;
		go.AddComponent<SpinAgainPurchased>();
		go.SetActive(true);

		StoreItemSpin launchSpin = new StoreItemSpin { source = StoreItemSpin.SpinSource.ApplicationLaunch };
		go.SendMessage("OnStoreItemPurchased", launchSpin);
		// A spin from application launch leaves the prompt hidden.
		Assert.False(prompt.activeSelf);

		StoreItemSpin bought = new StoreItemSpin { source = StoreItemSpin.SpinSource.Store };
		go.SendMessage("OnStoreItemPurchased", bought);
		Assert.True(prompt.activeSelf);
		// The store spin shows the prompt and comes back with its source set to ApplicationLaunch,
		// so sending it again below keeps the prompt hidden.
		Assert.Equal(StoreItemSpin.SpinSource.ApplicationLaunch, bought.source);
		prompt.SetActive(false);
		go.SendMessage("OnStoreItemPurchased", bought);
		Assert.False(prompt.activeSelf);
	}
}
