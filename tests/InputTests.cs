/*
 * Tests how UIElementManager turns simulated mouse input into UIElement states and input messages.
 * Each test makes a UI camera, a manager that uses it with no priority layers, and buttons with
 * colliders and a Recorder that logs down, up and canceled messages. Mouse sets the pointer's x
 * and both buttons, then steps two frames so the manager sees the change. The tests cover priority
 * layers, drag scrolling, cancelling, the disabled layer, finding a camera by tag, and blocking
 * input while a menu transitions.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InputTests : SceneTest
{
	UIElementManager manager;

	Camera UICamera(string tag = "UICamera")
	{
		// The default tag suits direct camera assignment. A different tag lets a test make the
		// manager look the camera up by that tag.
		GameObject cameraObject = new GameObject("UICamera") { tag = tag };
		return cameraObject.AddComponent<Camera>();
	}

	void Manager(UIElementManager.InputCameraParameters input)
	{
		GameObject go = Inactive("UIElementManager");
		manager = go.AddComponent<UIElementManager>();
		manager.inputCameras = new[] { input };
		// Tests that need priority layers replace this array after activation.
		manager.priorityLayers = new LayerMask[0];
		go.SetActive(true);
	}

	static UIElement Button(string name, Vector3 position, Vector3 size, Transform parent = null)
	{
		// The object stays inactive so the caller can set its layer before the UIElement wakes. A
		// pointer at x 0 is expected to hit a size-2 button at the origin, and one at x 5 to miss
		// it.
		GameObject go = Inactive(name, parent);
		go.transform.position = position;
		go.AddComponent<Collider>().size = size;
		go.AddComponent<Recorder>();
		return go.AddComponent<UIElement>();
	}

	static string State(UIElement element)
	{
		return Field<UIElement.UIElementState>(element, "state").ToString();
	}

	static void Mouse(float x, bool left, bool right = false)
	{
		Input.mousePosition = new Vector3(x, 0, 0);
		Input.SetMouseButton(0, left);
		Input.SetMouseButton(1, right);
		EngineLoop.Step(2);
	}

	[Fact]
	public void APressAndReleaseOnAPriorityLayerElementMakeItActiveThenHoverWithItsMessages()
	{
		Manager(new UIElementManager.InputCameraParameters { camera = UICamera() });
		// Layer mask 0 and the layer-9 mask. The button sits on layer 9.
		manager.priorityLayers = new LayerMask[] { 0, 1 << 9 };
		UIElement button = Button("Play", new Vector3(0, 0, 10), new Vector3(2, 2, 1));
		button.gameObject.layer = 9;
		button.gameObject.SetActive(true);

		Input.mousePosition = Vector3.zero;
		Input.SetMouseButton(0, true);
		// One step after the press makes the button Active and adds it to activeElements.
		EngineLoop.Step();
		Assert.Equal("Active", State(button));
		Assert.Contains(button, Field<List<UIElement>>(manager, "activeElements"));
		Mouse(0, false);
		Assert.Equal("Hover", State(button));
		Assert.Equal(new[] { "down", "up" }, button.GetComponent<Recorder>().messages);

		// Flush empties the manager's active list.
		manager.Flush();
		Assert.Empty(Field<List<UIElement>>(manager, "activeElements"));
	}

	[Fact]
	public void ADragMovesTheScrollerAndItSnapsBackInsideItsLimitOnRelease()
	{
		Manager(new UIElementManager.InputCameraParameters { camera = UICamera() });
		GameObject content = new GameObject("Content");
		UIElement list = Button("List", new Vector3(0, 0, 10), new Vector3(10, 10, 1), content.transform);
		UIDragScroll scroll = list.gameObject.AddComponent<UIDragScroll>();
		scroll.lockToLimits = true;
		// The limit is centred on 0 and 4 wide, so it reaches x = ±2. Dragging from 0 to 3 moves
		// the list to 3, and on release it snaps back to the edge at 2.
		UIElement.ScrollLimit = new Bounds(Vector3.zero, new Vector3(4, 4, 0));
		list.gameObject.SetActive(true);
		EngineLoop.Step();

		Mouse(0, true);
		Mouse(1.5f, true);
		Mouse(3f, true);
		Assert.Equal(3f, list.transform.localPosition.x, 3);
		Mouse(3f, false);
		EngineLoop.Step();
		Assert.Equal(2f, list.transform.localPosition.x, 3);
	}

	[Fact]
	public void TheRightButtonOrLeavingTheElementCancelsAPressAndItsReleaseIsNoClick()
	{
		Manager(new UIElementManager.InputCameraParameters { camera = UICamera() });
		UIElement button = Button("Play", new Vector3(0, 0, 10), new Vector3(2, 2, 1));
		button.gameObject.SetActive(true);

		Mouse(0, true);
		// Pressing the right button while the left is held cancels the press. The later left
		// release then sends no "up", and the button rests in Hover.
		Mouse(0, true, true);
		Mouse(0, true, true);
		Mouse(0, false);
		Assert.Equal("Hover", State(button));
		Assert.Equal(new[] { "down", "canceled" }, button.GetComponent<Recorder>().messages);

		Mouse(0, true);
		// Moving off to x 5 while the button is held also cancels. Returning and releasing gives
		// Hover without an "up".
		Mouse(5, true);
		Mouse(5, false);
		Mouse(0, false);
		Assert.Equal("Hover", State(button));
		Assert.Equal(new[] { "down", "canceled", "down", "canceled" }, button.GetComponent<Recorder>().messages);

		// Also with a priority layer set, which an element of the default priority stays above
		manager.priorityLayers = new LayerMask[] { 1 << 9 };
		Mouse(0, true);
		Mouse(5, true);
		Mouse(5, false);
		Mouse(0, false);
		Assert.Equal("Hover", State(button));
		Assert.Equal(new[] { "down", "canceled", "down", "canceled", "down", "canceled" }, button.GetComponent<Recorder>().messages);
	}

	[Fact]
	public void AHitOnTheDisabledLayerIsIgnoredAndACameraIsFoundByTag()
	{
		Camera camera = UICamera("MenuCamera");
		// No camera is given, so on the first press the manager fills inputCameras[0].camera with
		// the camera tagged "MenuCamera".
		Manager(new UIElementManager.InputCameraParameters { cameraTag = "MenuCamera" });
		// The mask selects layer 8. A button on that layer ignores the press and stays Normal.
		manager.disabledUILayer = 1 << 8;
		UIElement button = Button("Play", new Vector3(0, 0, 10), new Vector3(2, 2, 1));
		button.gameObject.layer = 8;
		button.gameObject.SetActive(true);

		Mouse(0, true);
		Assert.Same(camera, manager.inputCameras[0].camera);
		Assert.Equal("Normal", State(button));

		// Nor while the menu shown is in a transition
		UIMenu menu = new GameObject("Menu").AddComponent<UIMenu>();
		manager.uiMenuManager = new GameObject("Menus").AddComponent<UIMenuManager>();
		manager.uiMenuManager.defaultMenu = menu;
		// While the default menu is in TRANSITION_ON, presses are ignored. Once it is IDLE, the
		// same press makes the button Active.
		menu.transitionState = UITransitionState.TRANSITION_ON;
		button.gameObject.layer = 0;
		Mouse(0, true);
		Assert.Equal("Normal", State(button));

		menu.transitionState = UITransitionState.IDLE;
		Mouse(0, true);
		Assert.Equal("Active", State(button));
	}
}
