/*
 * Tests UIElement state changes and transition clips, UIElementManager's static ignore and disable
 * calls, and several small UI helper components. Element builds an inactive object whose Animation
 * holds a one-second clip named after each state, plus every clip of the given transitions, so the
 * element can play them by name. Transition makes half-second clips. State reads the private state
 * field by name through the Field helper and returns the enum name, which the tests compare with
 * the same strings as the clip names. UIHelperTests reuse Element for ActivateUIElement and also
 * cover ActivateScript, SetPieceTrigger, SendOnVisibleMessages and AnimationPlayer.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ElementTests : SceneTest
{
	/// <summary>
	/// These are both clip names and state names, so one string checks the state with State and the
	/// playing clip with IsPlaying.
	/// </summary>
	static readonly string[] states = { "Disabled", "Normal", "Hover", "Active" };

	// An element whose Animation holds a clip for each state and the given transition clips.
	internal static UIElement Element(string name, bool startDisabled = false, params UIElement.UIElementTransition[] transitions)
	{
		// The object stays inactive, so startDisabled and transitions are already set when
		// UIElement wakes.
		GameObject go = Inactive(name);
		Animation animation = go.AddComponent<Animation>();
		foreach (string state in states) animation.AddClip(new AnimationClip(state, 1f), state);
		foreach (UIElement.UIElementTransition t in transitions)
			foreach (AnimationClip clip in t.animations) animation.AddClip(clip, clip.name);
		UIElement element = go.AddComponent<UIElement>();
		element.startDisabled = startDisabled;
		element.transitions = transitions;
		return element;
	}

	static UIElement.UIElementTransition Transition(UIElement.UIElementState from, UIElement.UIElementState to, params string[] clips)
	{
		return new UIElement.UIElementTransition(from, to, System.Array.ConvertAll(clips, c => new AnimationClip(c, 0.5f)));
	}

	static string State(UIElement element)
	{
		// Reads the private field by its name, so renaming "state" in UIElement breaks these
		// tests.
		return Field<UIElement.UIElementState>(element, "state").ToString();
	}

	[Fact]
	public void AnElementStartsEnabledAndADisableTransitionPlaysItsClipsInTurn()
	{
		UIElement element = Element("Button", false, Transition(UIElement.UIElementState.Normal, UIElement.UIElementState.Disabled, "FadeOut", "Shrink"));
		element.gameObject.SetActive(true);
		// Two steps let start-up finish. An element not started disabled ends up Normal and plays
		// its Normal clip.
		EngineLoop.Step(2);
		Assert.Equal("Normal", State(element));
		Assert.True(element.animationComponent.IsPlaying("Normal"));

		// Disable switches the state at once and starts only the first clip of the
		// Normal-to-Disabled transition. The object stays active.
		element.Disable();
		Animation animation = element.animationComponent;
		Assert.Equal("Disabled", State(element));
		Assert.True(animation.IsPlaying("FadeOut"));
		Assert.False(animation.IsPlaying("Shrink"));
		Assert.True(element.gameObject.activeSelf);

		// LateUpdate plays the state's clip, then the pending transition again as it was asked for.
		EngineLoop.Step();
		Assert.True(animation.IsPlaying("FadeOut"));
		// After this step the pending transition has been consumed. One more step shows the
		// Disabled clip playing.
		Assert.Null(Field<object>(element, "pendingTransition"));
		EngineLoop.Step();
		Assert.True(animation.IsPlaying("Disabled"));
	}

	[Fact]
	public void AnElementStartedDisabledIsDisabledAndAnInstantTransitionOnlyStops()
	{
		UIElement element = Element("Button", true, Transition(UIElement.UIElementState.Disabled, UIElement.UIElementState.Normal, "FadeIn"));
		element.gameObject.SetActive(true);
		EngineLoop.Step();
		Assert.Equal("Disabled", State(element));

		// With a Disabled-to-Normal transition defined, an instant Enable still reaches Normal
		// with no clip playing.
		element.Enable(true);
		Assert.Equal("Normal", State(element));
		Assert.False(element.animationComponent.isPlaying);
	}

	[Fact]
	public void InputHandlersChangeStateAndAChildOfAnActivatingParentIgnoresThem()
	{
		UIElement parent = Element("Panel");
		UIElement child = Element("Button");
		child.transform.parent = parent.transform;
		parent.activateChildrenWhileActive = true;
		parent.gameObject.SetActive(true);
		child.gameObject.SetActive(true);
		EngineLoop.Step();

		UIElementInputData onParent = new UIElementInputData { CurrentElement = parent };
		// Because the parent has activateChildrenWhileActive set, the child ignores input whose
		// current element is the parent and stays Normal.
		child.InputDown(onParent);
		Assert.Equal("Normal", State(child));
		// Down makes the element Active, cancel drops it to Hover, and the end of hover returns it
		// to Normal.
		parent.InputDown(onParent);
		Assert.Equal("Active", State(parent));
		parent.InputCancel(onParent);
		Assert.Equal("Hover", State(parent));
		parent.InputHoverEnd(onParent);
		Assert.Equal("Normal", State(parent));

		// Once disabled, down and hover input leave the state at Disabled.
		parent.Disable(true);
		parent.InputDown(onParent);
		parent.InputHoverBegin(onParent);
		Assert.Equal("Disabled", State(parent));
	}

	[Fact]
	public void TheManagerDisablesAnElementAndMovesAnIgnoredOneOutOfTheActiveList()
	{
		GameObject managerObject = new GameObject("Input");
		UIElementManager manager = managerObject.AddComponent<UIElementManager>();
		UIElement element = Element("Button");
		element.gameObject.SetActive(true);
		EngineLoop.Step();
		// The element is put into the private activeElements list directly, so that
		// IgnoreUIElement has an entry to move.
		Field<List<UIElement>>(manager, "activeElements").Add(element);

		// With null as the second argument, the element moves from activeElements to
		// ignoreInputElements.
		UIElementManager.IgnoreUIElement(element, null);
		Assert.Empty(Field<List<UIElement>>(manager, "activeElements"));
		Assert.Contains(element, Field<List<UIElement>>(manager, "ignoreInputElements"));

		UIElementManager.DisableUIElement(element, true);
		Assert.True(element.disabled);
	}
}

public class UIHelperTests : SceneTest
{
	[Fact]
	public void HelpersActivateElementsAndScriptsPlayAnimationsAndFlipSetPieces()
	{
		UIElement element = ElementTests.Element("Button", true);
		ActivateUIElement activator = element.gameObject.AddComponent<ActivateUIElement>();
		// Activation counts 0.1 seconds of game time. The element is still disabled after four
		// steps and enabled after eight.
		activator.activateAtStart = true;
		activator.useGameTime = true;
		activator.delay = 0.1f;
		element.gameObject.SetActive(true);
		EngineLoop.Step(4);
		Assert.True(element.disabled);
		EngineLoop.Step(4);
		Assert.False(element.disabled);

		GameObject holder = new GameObject("Holder");
		Recorder script = holder.AddComponent<Recorder>();
		script.enabled = false;
		ActivateScript activateScript = holder.AddComponent<ActivateScript>();
		activateScript.activateMe = script;
		// ActivateAttachedScript enables the script it points to, here the disabled Recorder.
		activateScript.ActivateAttachedScript();
		Assert.True(script.enabled);

		GameObject piece = new GameObject("Piece");
		GameObject trigger = Inactive("Trigger");
		SetPieceTrigger setPiece = trigger.AddComponent<SetPieceTrigger>();
		setPiece.setPieces = new[] { piece };
		setPiece.disableOnTrigger = true;
		// Activating the trigger hides its set pieces. OnTriggerEnter shows them again and, with
		// disableOnTrigger, deactivates the trigger object.
		trigger.SetActive(true);
		Assert.False(piece.activeSelf);
		trigger.SendMessage("OnTriggerEnter");
		Assert.True(piece.activeSelf);
		Assert.False(trigger.activeSelf);

		// Previewed in the editor, the pieces flip once and stay so
		Application.isPlaying = false;
		SetPieceTrigger preview = new GameObject("Preview").AddComponent<SetPieceTrigger>();
		preview.setPieces = new[] { piece };
		preview.activeInEditMode = true;
		EngineLoop.Step(4);
		// isPlaying is restored right after the steps, so the rest of the test runs in play mode.
		Application.isPlaying = true;
		Assert.False(piece.activeSelf);

		GameObject target = new GameObject("Target");
		Recorder heard = target.AddComponent<Recorder>();
		GameObject visible = Inactive("Visible");
		// The target is assigned while the object is inactive. Each visibility message is then
		// forwarded to the target's Recorder in the order it arrives.
		visible.AddComponent<SendOnVisibleMessages>().target = target;
		visible.SetActive(true);
		visible.SendMessage("OnBecameVisible");
		visible.SendMessage("OnBecameInvisible");
		Assert.Equal(new[] { "visible", "invisible" }, heard.messages);
	}

	[Fact]
	public void AnimationPlayerPlaysCrossFadesQueuesStopsAndSamples()
	{
		GameObject go = Inactive("Animated");
		Animation animation = go.AddComponent<Animation>();
		AnimationClip open = new AnimationClip("Open", 1f), close = new AnimationClip("Close", 1f);
		animation.AddClip(open, "Open");
		animation.AddClip(close, "Close");
		AnimationPlayer player = go.AddComponent<AnimationPlayer>();
		player.animationNode = animation;
		go.SetActive(true);

		player.PlayAnimation(open);
		Assert.True(animation.IsPlaying("Open"));
		// The cross-fade leaves Close playing and Open stopped at once, and queueing Open makes it
		// the clip that plays.
		player.CrossFadeAnimation(close, 0.2f);
		Assert.True(animation.IsPlaying("Close"));
		Assert.False(animation.IsPlaying("Open"));
		player.QueueAnimation(open);
		Assert.True(animation.IsPlaying("Open"));
		player.StopAnimation(open);
		Assert.False(animation.isPlaying);

		player.PlayAnimation(close);
		player.StopAnimations();
		Assert.False(animation.isPlaying);
		// After StopAnimations, Sample is expected to leave Close's normalized time at 1.
		player.Sample();
		Assert.Equal(1f, animation["Close"].normalizedTime);
	}
}
