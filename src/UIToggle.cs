using UnityEngine;

/// <summary>
/// Cycles through toggleStates; the current state sits on its original layer and the rest sit on
/// their deactivated layer, all kept active.
/// </summary>
public class UIToggle : MonoBehaviour 
{
	
	[System.Serializable]
	public class ToggleState
	{
		public string name;
		public GameObject toggleStateObject;
		public LayerMask deactivatedLayerMask;
		public AudioClip toggleStateActiveSound;
		AudioSource audioNode;
		private int deactivatedLayer;
		private int originalLayer;
		
		public InvokerComponent onActivatedEvent;
		public InvokerComponent onDeactivatedEvent;
		
		private bool initialisedLayers;
		
		//dummy contrustor for serialisaiton
		public ToggleState(){}
		
		public void Initialise()
		{
			SetLayerVariables();
			QuietDeactivate();
		}
		
		public void InitialiseAudio(AudioSource audioNode)
		{
			this.audioNode = audioNode;
		}
		
		private void SetLayerVariables()
		{
			if(initialisedLayers)return;
			//hold on to layer with the layermask in the Deactivated state
			for (int layerBit = 0; layerBit < 32; ++layerBit)
			{
			    int thisLayerBit = 1 << layerBit;
			    if ((deactivatedLayerMask.value & thisLayerBit) != 0)
			    {
			        deactivatedLayer = layerBit;
			        break;
			    }
			}	
			
			// Recorded only once, so the layer set in the inspector is kept even after later layer
			// swaps.
			originalLayer = this.toggleStateObject.layer;
			initialisedLayers = true;
		}
		
		public void QuietActivate()
		{
			SetLayerVariables();
			
			//set active GameObject to the original set layer in the inspector (should be the active layer)
			toggleStateObject.layer = originalLayer ;		
			toggleStateObject.SetActiveRecursively(true);
		}
		
		public void Activate()
		{
			SetLayerVariables();
			
			toggleStateObject.layer = originalLayer ;
			toggleStateObject.SetActiveRecursively(true);
			
			if( toggleStateActiveSound != null && audioNode != null )
			{
				audioNode.PlayOneShot( toggleStateActiveSound );
			}
			
			// onActivatedEvent must be assigned, since Fire is called without a null check.
			onActivatedEvent.Fire();
			
			Invoker.CallAllInQueue();
		}
		
		public void QuietDeactivate()
		{
			SetLayerVariables();
			
			//set active GameObject to deactivatedLayer as set in the inspector
			toggleStateObject.layer = deactivatedLayer;
			// Deactivated states remain active and are told apart only by their layer.
			toggleStateObject.SetActiveRecursively(true);		//enabled recursively for UIButtons to get repositioned - ideally this would be replaced eventually
		}
		
		public void Deactivate()
		{
			SetLayerVariables();
			
			toggleStateObject.layer = deactivatedLayer;
			toggleStateObject.SetActiveRecursively(true);		//enabled recursively for UIButtons to get repositioned - ideally this would be replaced eventually
															
			// onDeactivatedEvent must be assigned, as with onActivatedEvent.
			onDeactivatedEvent.Fire();
		
		}
	}
	
	public bool debugEvents;
	
	public AudioSource audioNode;
	public AudioClip onUpSound;
	
	public bool resetOnEnable;
	public int resetState;		//index of toggleState to set this toggle to  
	
	public ToggleState[] toggleStates;
	
	public int currentToggleStateIndex;
	
	//the setting value this toggle stands for
	public int id;
	
	//a toggled toggle shows its on state (the second), an untoggled one its first state, quietly
	public bool toggled
	{
		get { return currentToggleStateIndex != 0; }
		set { QuietlySetToggleState(value ? 1 : 0); }
	}
	
	void Awake()
	{
		
	}
	
	// Use this for initialization
	void Start () 
	{
		foreach(ToggleState state in toggleStates)
		{
			// Every state starts quietly deactivated before the chosen state is activated with
			// sound and events.
			state.Initialise();
			state.InitialiseAudio(audioNode);
		};
		// The current index is deactivated and then reactivated here, so its deactivate and
		// activate events both fire at startup.
		SetToggleState(currentToggleStateIndex);
		
		//check If this Transform hasn't been moved as it may have already been set for the GUI
		if(this.transform.position == Vector3.zero)
		{
			//make sure it is placed at a z of 100 so the gui is displayed and it isn't affected by other cameras 
			transform.localPosition = new Vector3(transform.localPosition.x,
				transform.localPosition.y,
				100);
			transform.position = new Vector3(transform.position.x,
				transform.position.y,
				100);
		}
	}
	
	void OnEnable () 
	{
		if(resetOnEnable)
		{
			SetToggleState(resetState);
		}
		
		
	}
	
	private void FireEvent(Invoker unityEvent)
	{
		unityEvent.Fire();
	}

	public void ChangeToggleState()
	{
		int nextToggleStateIndex = currentToggleStateIndex + 1;
		// Wraps around, so with 3 states the order is 0, 1, 2, 0.
		if(nextToggleStateIndex >= toggleStates.Length )
		{
			nextToggleStateIndex = 0;
		}
		
		SetToggleState(nextToggleStateIndex);
	}
	
	public void OnInputUp(InputData inputData)
	{
		if(onUpSound != null && audioNode != null)
		{
			audioNode.PlayOneShot(onUpSound);
		}
	}
	
	public void QuietlySetToggleState(int stateIndex)
	{
		// Indices are not range checked; an out-of-range stateIndex throws after the old state has
		// already been deactivated.
		toggleStates[currentToggleStateIndex].QuietDeactivate();
		
		toggleStates[stateIndex].QuietActivate();
		
		currentToggleStateIndex = stateIndex;	
	}
	
	private void SetToggleState(int stateIndex)
	{
		toggleStates[currentToggleStateIndex].Deactivate();
		
		toggleStates[stateIndex].Activate();
		
		currentToggleStateIndex = stateIndex;	
		
		//Call the event queue for this UIToggle
		Invoker.CallAllInQueue();
	}
}
