/*
 * Builds multi-state UIToggles whose state events send messages to a recording component, and
 * checks the events, sounds, layers and ticks that stepping, quiet setting and re-enabling
 * produce. Settings screens pick which toggle to tick by comparing each toggle's id with the
 * current crosshair, quality, anti-aliasing or mute setting.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each method is reached by the message name "On" or "Off" plus the state index and records that
/// name.
/// </summary>
public class ToggleEvents : MonoBehaviour
{
	public readonly List<string> heard = new List<string>();

	void On0() { heard.Add("on 0"); }
	void On1() { heard.Add("on 1"); }
	void On2() { heard.Add("on 2"); }
	void Off0() { heard.Add("off 0"); }
	void Off1() { heard.Add("off 1"); }
	void Off2() { heard.Add("off 2"); }
}

public class ToggleTests : SceneTest
{
	ToggleEvents events;

	UIToggle Toggle(int states, int id = 0)
	{
		if (events == null) events = new GameObject("Events").AddComponent<ToggleEvents>();
		GameObject go = Inactive("Toggle" + id);
		UIToggle toggle = go.AddComponent<UIToggle>();
		toggle.id = id;
		toggle.audioNode = go.AddComponent<AudioSource>();
		toggle.toggleStates = new UIToggle.ToggleState[states];
		for (int i = 0; i < states; i++)
		{
			// Each state object starts on layer 5. The mask 1 << 9 lets the asserts see inactive
			// states moved to layer 9.
			GameObject stateObject = new GameObject("State" + i) { layer = 5 };
			stateObject.transform.parent = go.transform;
			toggle.toggleStates[i] = new UIToggle.ToggleState
			{
				toggleStateObject = stateObject,
				deactivatedLayerMask = 1 << 9,
				toggleStateActiveSound = new AudioClip { name = "Click" + i },
				onActivatedEvent = new InvokerComponent { target = events.gameObject, message = "On" + i },
				onDeactivatedEvent = new InvokerComponent { target = events.gameObject, message = "Off" + i },
			};
		}
		return toggle;
	}

	[Fact]
	public void AThreeStateToggleStepsAndWrapsFiringItsEvents()
	{
		UIToggle toggle = Toggle(3);
		toggle.gameObject.SetActive(true);
		// After activation and one step, state 0 is entered by firing its off event and then its
		// on event and playing its click.
		EngineLoop.Step();
		Assert.Equal(new[] { "off 0", "on 0" }, events.heard);
		Assert.Equal("Click0", toggle.audioNode.lastOneShot.name);
		Assert.Equal(5, toggle.toggleStates[0].toggleStateObject.layer);
		Assert.Equal(9, toggle.toggleStates[1].toggleStateObject.layer);

		toggle.ChangeToggleState();
		toggle.ChangeToggleState();
		Assert.Equal(2, toggle.currentToggleStateIndex);
		Assert.Equal("Click2", toggle.audioNode.lastOneShot.name);
		// A third step from state 2 wraps to 0. Each change fires the old state's off event before
		// the new state's on event.
		toggle.ChangeToggleState();
		Assert.Equal(0, toggle.currentToggleStateIndex);
		Assert.Equal(new[] { "off 0", "on 0", "off 0", "on 1", "off 1", "on 2", "off 2", "on 0" }, events.heard);
		Assert.Equal(5, toggle.toggleStates[0].toggleStateObject.layer);
		Assert.Equal(9, toggle.toggleStates[2].toggleStateObject.layer);

		toggle.onUpSound = new AudioClip { name = "Up" };
		// Releasing input plays the separate up sound.
		toggle.OnInputUp(null);
		Assert.Equal("Up", toggle.audioNode.lastOneShot.name);
	}

	[Fact]
	public void AQuietSetFiresNoEventsAndResetOnEnableReturnsToTheResetState()
	{
		UIToggle toggle = Toggle(2);
		toggle.gameObject.SetActive(true);
		EngineLoop.Step();
		events.heard.Clear();

		// A quiet set fires no events, yet marks the toggle as toggled and moves state 1 to layer
		// 5.
		toggle.QuietlySetToggleState(1);
		Assert.Empty(events.heard);
		Assert.True(toggle.toggled);
		Assert.Equal(5, toggle.toggleStates[1].toggleStateObject.layer);

		toggle.resetOnEnable = true;
		toggle.resetState = 0;
		// Re-enabling with reset on goes back to state 0 and fires off 1, then on 0.
		toggle.enabled = false;
		toggle.enabled = true;
		Assert.False(toggle.toggled);
		Assert.Equal(new[] { "off 1", "on 0" }, events.heard);
	}

	[Fact]
	public void ASettingsScreenTicksOnlyTheToggleForTheCurrentSetting()
	{
		CrosshairSetting.crosshairType = CrosshairSetting.CrosshairType.Cross;
		// Toggle ids equal the crosshair enum values, so the screen ticks the toggle whose id
		// matches the current Cross setting.
		UIToggle dot = Toggle(2, (int)CrosshairSetting.CrosshairType.Dot);
		UIToggle cross = Toggle(2, (int)CrosshairSetting.CrosshairType.Cross);
		GameObject screen = Inactive("Settings");
		screen.AddComponent<SetCrosshairToggleState>().crosshairToggles = new[] { dot, cross };
		screen.SetActive(true);
		Assert.True(cross.toggled);
		Assert.False(dot.toggled);

		QualitySettings.SetQualityLevel((int)NewQualitySettings.Quality.Good);
		UIToggle fast = Toggle(2, (int)NewQualitySettings.Quality.Fast);
		UIToggle good = Toggle(2, (int)NewQualitySettings.Quality.Good);
		GameObject quality = Inactive("Quality");
		quality.AddComponent<SetQualityToggleState>().qualityToggles = new[] { fast, good };
		quality.SetActive(true);
		Assert.True(good.toggled);
		Assert.False(fast.toggled);

		// The FXAA component sits on a camera tagged MainCamera, where the AA screen is expected
		// to read its On setting.
		GameObject cameraObject = new GameObject("Camera") { tag = "MainCamera" };
		cameraObject.AddComponent<Camera>();
		cameraObject.AddComponent<FXAA>().onOff = FXAA.FXAAType.On;
		UIToggle aaOff = Toggle(2, (int)FXAA.FXAAType.Off);
		UIToggle aaOn = Toggle(2, (int)FXAA.FXAAType.On);
		GameObject aa = Inactive("AA");
		aa.AddComponent<SetAAToggleState>().AAToggles = new[] { aaOff, aaOn };
		aa.SetActive(true);
		Assert.True(aaOn.toggled);
		Assert.False(aaOff.toggled);
	}

	[Fact]
	public void AMuteFlagSavedAsOneTicksTheMuteToggle()
	{
		// A stored 1 for music mute ticks the music toggle, and with no sound entry the sound
		// toggle stays off.
		PlayerPrefs.SetInt(PlayerPrefsKeys.MUTE_MUSIC, 1);
		UIToggle music = Toggle(2, 0);
		UIToggle sound = Toggle(2, 1);
		GameObject screen = Inactive("Volume");
		SetVolumeTogglesState volume = screen.AddComponent<SetVolumeTogglesState>();
		volume.musicMuteToggles = new[] { music };
		volume.soundMuteToggles = new[] { sound };
		screen.SetActive(true);
		Assert.True(music.toggled);
		Assert.False(sound.toggled);
	}
}
