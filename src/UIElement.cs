using UnityEngine;
using System.Collections.Generic;

//Masks any input events from passing to child UIElements
public class UIElement : MonoBehaviour 
{
	
	//Transitions for each state to another state to be defined in inspector and outside any game logic
	[System.Serializable]
	public class UIElementTransition
	{
		public UIElementState fromState;
		public UIElementState toState;
		//Animations for this transition
		public AnimationClip[] animations;
		public bool inspectorFoldout;
		
		public UIElementTransition(UIElementState newFromState, UIElementState newToState, AnimationClip[] newAnimations)
		{
			fromState = newFromState;
			toState = newToState;
			animations = newAnimations;
		}
		
		/// <summary>
		/// An instant transition only stops the Animation; the pose reached comes from the state
		/// clip played in LateUpdate.
		/// </summary>
		public void Trigger(Animation target, bool instantTransition, bool debug)
		{
			if(debug) { Debug.Log(" Trigger transition from " + fromState.ToString() + " to " + toState.ToString()); }
			
			//If instant transition required then move straight into position and return
			if(instantTransition)
			{
				target.Stop();
				return;
			}
			
			// Only the first entry is checked here; a null later in the array is skipped in the loop.
			if( animations.Length == 0 || animations[0] == null )
			{
				Debug.LogWarning( target.gameObject.name + " checkUIElement transitions\nNo animation set for transition from " + fromState.ToString() + " to " + toState.ToString());
				return;
			}
			
			

			// Stopping first lets the first clip restart from zero rather than blend with whatever
			// was playing.
			target.Stop();

			bool firstAnimation = true;
			
			foreach(AnimationClip _animation in animations)
			{
				if(_animation == null) continue;
				target[_animation.name].time = 0;				
				if(firstAnimation)
				{
					target.Play(_animation.name);
					firstAnimation = false;
				}
				else
				{
					// Following clips queue behind the first, so the clips play back to back in
					// array order.
					target.PlayQueued(_animation.name, QueueMode.CompleteOthers);
				}
			}
		}
	}
	
	//Current state of this element
	public enum UIElementState
	{	
		Disabled,
		Normal,
		Hover,
		Active
	}
	
	public bool blockInput;			//Blocks input defined from outside actually 
									//events intended for this UIElement
	public bool activateChildrenWhileActive;
	
	public bool debugState;
	
	public Animation animationComponent;
	
	private bool suspendTransitions;
	
	public float ActivationDistance;
	
	[HideInInspector]
	public UIElementTransition[] transitions;
	
	//input when the button is down - useful for dragging out of the button etc.
	private UIElementInputData lastUIElementInputData;
	
	//Current state
	private UIElementState state;	//serialized to set default value in inspector
	
	
	public bool startDisabled = false;
	
	private int originalUILayer;
	
	//contains data for a transition request between states 
	//needed to hold this as we add it to the animations malee stop messing up LateUpdate - possibly
	//move this to a more apppriate update call 
	private TransitionRequest pendingTransition;
	
	class TransitionRequest
	{
		public UIElementState stateFrom;
		public UIElementState stateTo;
		
		public bool instantTransition;
		
		public TransitionRequest(UIElementState _from, UIElementState _to, bool _instantTransition)
		{
			stateFrom = _from;
			stateTo = _to;
			instantTransition = _instantTransition;
		}
	}
	

	void Awake()
	{
		if(selectGroup.Count == 0)
		{
			selectGroup.Add(this);
		}
	}
	
	void Start()
	{			
		if( animationComponent == null )
		{
			animationComponent = GetComponent<Animation>();
		}

		if( animationComponent == null )
		{
			Debug.LogWarning(this.name + " has no animation component - all Animations will be disabled!", this);
		}
		
		if(startDisabled)
		{
			Disable (true);
		}
		else
		{
			Enable (true);
		}
	}
	
	//triggers transition animations for states not actual state change of object
	private void TriggerTransition(UIElementState fromState, UIElementState toState, bool instantTransition)
	{
		// Only the first matching from/to pair is used; later duplicates never play.
		foreach(UIElementTransition transition in transitions)
		{
			if(transition.fromState == fromState && transition.toState == toState && animationComponent != null)
			{
				transition.Trigger(animationComponent, instantTransition, this.debugState);
				return;
			}
		}
		
		//Instant transition is possible if no transition is defined
		if( animationComponent != null )
		{
			animationComponent.Stop();
		}
		
		if(this.debugState)
		{
			Debug.LogWarning(this.name + " No transition defined from state " + fromState.ToString() +" to state " + toState.ToString() );
		}
		
	}
	
	//changes the state and fires events, will call the transition if setting to a new state
	//should ideally be called at the appropriate time within the Unity update call sequence
	private void ChangeState(UIElementState newState)
	{
		//pass instant transition to default with non-instant value
		ChangeState(newState, false);
	}

	private void ChangeState(UIElementState newState, bool instantTransition)
	{
		// Repeating the same state only logs a warning; no transition plays and no state changes.
		if(state != newState)
		{
			//Suspend transitions is set by other events that change the state of the element
			if(!suspendTransitions)
			{
				// Stored so LateUpdate can trigger this transition again after the state clip.
				pendingTransition = new TransitionRequest(state, newState, instantTransition);
				
				this.TriggerTransition(state, newState, instantTransition);
			}
			
			state = newState;
		}
		else
		{
			Debug.LogWarning(this.name + " changing to the same state !!!" );
		}

	}
	
	//monitor for pendingTransitions and trigger a new one if required
	public void LateUpdate()
	{
		
		// Plays the clip named after the state (Disabled, Normal, Hover, Active) where there is one
		if( animationComponent != null && animationComponent[ state.ToString() ] != null )
		{
			animationComponent.Play( animationComponent[ state.ToString() ].name );
		}
		
		if(pendingTransition != null)
		{
			//the animation is already triggered, just need to set the animation time to the last frame, for unity 3.5 this can be achieved by sampling the animation
			this.TriggerTransition(
				pendingTransition.stateFrom,
				pendingTransition.stateTo,
				pendingTransition.instantTransition);
		}
		
		// Cleared every frame, so a request survives for at most one LateUpdate.
		pendingTransition = null;
	}
	
	
	//InputDown, InputUp, and InputHover* events are attached to a UIElement by means of a UIElementInputHandler who implements an InputInterface
	//it may be for example a mouse Input interface, or a EasyTouch interface, UIElements will all react the same to UIElementInputHandler events regardless of the Input Device

	public void InputDown(UIElementInputData inputData)
	{
		// When the current element passes activation to its children, the element itself ignores
		// the event and only the children react. A disabled element ignores input.
		if( disabled || inputData.CurrentElement.activateChildrenWhileActive && this != inputData.CurrentElement )
		{
			return;
		}
		
		ChangeState(UIElementState.Active);
	}
	
	public void InputUp(UIElementInputData inputData)
	{
		if( disabled || inputData.CurrentElement.activateChildrenWhileActive && this != inputData.CurrentElement )
		{
			return;
		}
		
		ChangeState(UIElementState.Hover);
	}
	
	public void InputCancel(UIElementInputData inputData)
	{		
		if( inputData.CurrentElement.activateChildrenWhileActive && this != inputData.CurrentElement )
		{
			return;
		}
		
		InputUp(inputData);
	}
	
	public void InputHoverBegin(UIElementInputData inputData)
	{
		if( disabled || inputData.CurrentElement.activateChildrenWhileActive && this != inputData.CurrentElement )
		{
			return;
		}
		
		// Dropping the pending request stops LateUpdate from cutting the hover transition short.
		pendingTransition = null;
		
		ChangeState(UIElementState.Hover);
	}
	
	/// <summary>
	/// The child argument is not read; the hover change applies to this element.
	/// </summary>
	public void InputHoverBegin(UIElement childElement)
	{
		//Used to allow Hover transition from a parent to a child without the child triggering its own transition
		
		if( disabled )
		{
			return;
		}
		
		pendingTransition = null;
		
		ChangeState(UIElementState.Hover);	
	}
	
	public void InputHoverEnd(UIElementInputData inputData)
	{
		// Unlike the other handlers there is no activateChildrenWhileActive check, so hover end
		// returns to Normal unless the element is disabled.
		if( disabled )
		{
			return;
		}
		
		Debug.LogWarning(this.name + " Hover ended by " + inputData.CurrentElement.name);
		
		ChangeState(UIElementState.Normal);
	}
	
	//Other input functions not directly attached by a UIElementInputHandler may be called when the UIElement is active or hovered, these are below
	//An interface to pass any UIElements directly to actual game code for example a UIToggle will implement an one of these interfaces
	//to be defined by the UIToggle
	
	public void InputMoved(UIElementInputData inputData)
	{
		
	}
	
	public void InputStationary(UIElementInputData inputData)
	{
		
	}
	
	public void InputTapped(UIElementInputData inputData)
	{
		
	}
	
	//Enable the UIElement - This is the equivalent of enabling the gameObject via SetActiveRecursively(true) but a Default transition is performed
	//to provide instant feedback of the change.
	public void Enable()
	{
		// Enable(bool) calls SetActiveRecursively again, so the call here repeats it.
		gameObject.SetActiveRecursively(true);
		
		Enable(false);
	}
	
	public void Enable(bool instantTransition)
	{
		gameObject.SetActiveRecursively(true);
			
		this.ChangeState(UIElementState.Normal, instantTransition);
	}
	
	//Disable the UIElement - This is the equivalent of disabling the gameObject via SetActiveRecursively(false) but a Default transition is performed
	//to provide instant feedback of the change.
	public void Disable()
	{
		Disable(false);
	}
	
	public void Disable(bool instantTransition)
	{
		Disable( gameObject.layer, instantTransition );
	}
	
		
	/// <summary>
	/// disabledUILayer is not read, and the object stays active; Disabled is shown only through its
	/// transition animation.
	/// </summary>
	public void Disable(int disabledUILayer, bool instantTransition)
	{
		ChangeState(UIElementState.Disabled, instantTransition);
		
		//stop new input events from activating multiple states from different input Id's
		lastUIElementInputData = null;
				
		gameObject.SetActiveRecursively(true);
	}
	
	//sets a flag that will cause input events to be consumed, but not passed through to any objects under this one
	public void IgnoreInput(UIElementInputData input)
	{
		// Sets the state directly, skipping ChangeState, so no transition plays and no warning is
		// logged.
		state = UIElementState.Normal;
		
		lastUIElementInputData = input;
	}
	
	//Ignore input for a specific layer and ignore all input until this layer is recieved when a button is pressed in an animation
	public void IgnoreInput(int disabledUILayer)
	{
		gameObject.SetActiveRecursively(true);
		
		//revert back to normal on disabled layer
		state = UIElementState.Normal;		
	}
	
	public void RecieveInput()
	{
		//revert back to normal on normal layer
		state = UIElementState.Normal;
		
		//re-enable monoBehaviours listening for Unity input after a UIInput Request animation has finished 
		gameObject.SetActiveRecursively(true);
	}
	
	//Groups of elements that take the input when this element is hit; an element selects itself unless set otherwise
	public List<UIElement> selectGroup;
	public List<UIElement> gestureGroup;
	
	public enum AxisFlags
	{
		NONE = 0,
		HORIZONTAL = 1,
		VERTICAL = 2
	}
	
	public AxisFlags axisFlags;
	
	//elements under a higher priority take the input first
	public int layerPriority;
	
	//kept in the UIElementManager's ignored list while set
	public bool UI_ignoreInputEnabled;
	
	public bool disabled
	{
		get { return state == UIElementState.Disabled; }
	}
	
	//Shared by every element: the frame's input, the snapshot before it and the hit test
	public static InputData inputData = new InputData();
	public static InputData preInputData = new InputData();
	public static RaycastHit[] hitTestCache = new RaycastHit[16];
	public static RaycastHit[] physicsHitTestCache = new RaycastHit[16];
	public static int hitTestCacheCount;
	public static int hitTestCount;
	public static UIElement hitTestOwner;
	
	//The last frame this element saw the button held
	private int lastSubmitFrame = int.MinValue;
	
	//The element a drag scroller moves and the area it is kept inside
	public static UIElement ActiveElement;
	public static ScrollLimitBounds ScrollLimit;
	
	public bool HasAxisFlag(AxisFlags flag)
	{
		return (axisFlags & flag) != 0;
	}
	
	public bool HasGesture()
	{
		return !disabled;
	}
	
	//The pointer is on this element: a press makes it active when the button goes down (not on each
	//frame it is held) and a release returns it to hover, the right button cancels; the element's
	//scripts get the matching OnInput message
	public bool OnGesture(InputData input)
	{
		bool held = lastSubmitFrame >= Time.frameCount - 1;
		if(input.Get(UIInput.Actions.SUBMIT))
		{
			lastSubmitFrame = Time.frameCount;
		}
		
		if(state == UIElementState.Active && input.Get(UIInput.Actions.CANCEL))
		{
			return !OnCancel(input);
		}
		
		UIElementInputData elementInput = ElementInput(input);
		
		if(input.Get(UIInput.Actions.SUBMIT) && (state == UIElementState.Active || !held))
		{
			if(state != UIElementState.Active)
			{
				elementInput.phase = InputData.Phase.Began;
				InputDown(elementInput);
				SendInput("OnInputDown", elementInput);
			}
			else
			{
				bool moved = lastUIElementInputData != null && lastUIElementInputData.screenPosition != elementInput.screenPosition;
				elementInput.phase = moved ? InputData.Phase.Moved : InputData.Phase.Stationary;
				SendInput(moved ? "OnInputMoved" : "OnInputStationary", elementInput);
			}
			return true;
		}
		
		if(state == UIElementState.Active)
		{
			elementInput.phase = InputData.Phase.Up;
			InputUp(elementInput);
			SendInput("OnInputUp", elementInput);
		}
		else if(state == UIElementState.Normal)
		{
			InputHoverBegin(elementInput);
		}
		return false;
	}
	
	public bool OnSelect(InputData input)
	{
		return !disabled;
	}
	
	//Called each frame as the input is checked again, with null when there is no new input;
	//true drops the element from the hover list
	public bool OnMove(InputData input)
	{
		return !disabled;
	}
	
	public bool OnCancel(InputData input)
	{
		if(state != UIElementState.Active)
		{
			return false;
		}
		
		UIElementInputData elementInput = ElementInput(input);
		elementInput.phase = InputData.Phase.Canceled;
		InputCancel(elementInput);
		SendInput("OnInputCanceled", elementInput);
		return true;
	}
	
	public bool OnAxisHorizontal(InputData input, int direction)
	{
		SendMessage("OnAxisHorizontal", direction, SendMessageOptions.DontRequireReceiver);
		return true;
	}
	
	public bool OnAxisVertical(InputData input, int direction)
	{
		SendMessage("OnAxisVertical", direction, SendMessageOptions.DontRequireReceiver);
		return true;
	}
	
	public void InputIgnored()
	{
		IgnoreInput(lastUIElementInputData);
	}
	
	//The element's collider box, around the UI camera (UI) or in its parent's space (Local)
	public Bounds GetBounds(ViewportRelation relation)
	{
		Collider elementCollider = GetComponent<Collider>();
		if(elementCollider == null)
		{
			return new Bounds(transform.localPosition, Vector3.zero);
		}
		
		if(relation == ViewportRelation.UI && UICamera.viewportCamera != null)
		{
			return new Bounds(elementCollider.bounds.center - UICamera.viewportCamera.transform.position, elementCollider.bounds.size);
		}
		return new Bounds(transform.localPosition + elementCollider.center, elementCollider.size);
	}
	
	//The input as this element sees it: the world point where the ray crosses the element's plane
	private UIElementInputData ElementInput(InputData input)
	{
		input.CurrentElement = this;
		Ray ray = input.inputRay;
		float distance = ray.direction.z != 0 ? (transform.position.z - ray.origin.z) / ray.direction.z : 0;
		UIElementInputData elementInput = new UIElementInputData(input, null, ray.origin + ray.direction * distance);
		elementInput.screenPosition = elementInput.UIWorldPosition;
		elementInput.CurrentElement = this;
		return elementInput;
	}
	
	private void SendInput(string message, UIElementInputData elementInput)
	{
		lastUIElementInputData = elementInput;
		SendMessage(message, elementInput, SendMessageOptions.DontRequireReceiver);
	}
}
