using UnityEngine;

/// <summary>
/// Drag scroller that follows the last input sample each frame and, when not dragging with
/// lockToLimits set, snaps back inside UIElement.ScrollLimit.
/// </summary>
public class UIDragScroll : MonoBehaviour
{
	public bool inerita = false;
	public float friction = 10;
	public float scrollThreshold =0.1f;
	
	public bool viewPortRelavtiveLimits = false;
	
	public Camera viewPortCam;
	public string viewPortCamTag;
	
	public bool lockToLimits = false;
	//dynamically extend the bounds of the scrollable object if the viewport occupies a greater ratio of the screen than 
	//the scrollable object. This removes the need for scrollable objects to be bigger than the viewport 
	public bool dynamicExtents = false;
	
	public float inputScrollAxisSensitivity = 0.5f;
	public string inputScrollAxis = "Mouse ScrollWheel";
	
	private UIElementInputData lastInput;
	
	private Camera scrollCam;
	private bool scrolling;	
	private bool resetPosition;
	
	private bool initialised = false;
	
	private bool scrollAxisActive;
	private float inputScrollAxisValue;

	void Start()
	{
		if(viewPortRelavtiveLimits)
		{
			if(viewPortCam == null)
			{
				// Throws if no object carries viewPortCamTag or it has no Camera, so the tag must
				// be set whenever viewPortCam is left empty.
				GameObject camObj = GameObject.FindGameObjectWithTag(viewPortCamTag);	
				viewPortCam = camObj.GetComponent<Camera>();
			}
		}
		GenerateScrollLimit();

		initialised = true;
	}
	
	/// <summary>
	/// Only writes UIElement.ScrollLimit when viewPortRelavtiveLimits is set; otherwise the shared
	/// limit is left as it was.
	/// </summary>
	public void GenerateScrollLimit()
	{
		//calculate viewport scroll limits
		if(viewPortRelavtiveLimits)
		{
			//hold on to target camera object
			scrollCam = UICamera.viewportCamera;			
			Camera originalUICam = UICamera.viewportCamera;
			
			// GetBounds in UI space is measured against UICamera.viewportCamera, so the viewport
			// camera is swapped in just for that call.
			UICamera.viewportCamera = viewPortCam;			
			
			//get UI bounds of current element, this should represent the size of a viewport
			Bounds viewBounds = GetComponent<UIElement>().GetBounds(ViewportRelation.UI);
			
			// A zero-size bounds falls back to a point at the current local position, so the limit
			// collapses to where the scroller already sits.
			if( viewBounds.size == Vector3.zero )
			{
				viewBounds = new Bounds( transform.localPosition, Vector3.zero );
			}
			

			UICamera.viewportCamera = scrollCam;			
			//get local bounds of current element
			Bounds localBounds = GetComponent<UIElement>().GetBounds(ViewportRelation.Local);
			//replace offset values with viewport relative bounds
			localBounds.min = new Vector3(viewBounds.min.x, viewBounds.min.y, localBounds.min.z);
			localBounds.max = new Vector3(viewBounds.max.x, viewBounds.max.y, localBounds.max.z);
				
			//restore UI camera
			UICamera.viewportCamera = originalUICam;

			// ScrollLimit is static, so every scroller in the scene shares whichever limit was
			// generated last.
			UIElement.ScrollLimit = localBounds;
		}
	}
	
	void Update()
	{
		// Reassigned every frame, so with several scrollers ActiveElement ends up as whichever
		// updated last.
		UIElement.ActiveElement = GetComponent<UIElement>();
		
		UpdatePosition( Time.deltaTime, inerita );
	}
	
	public void SetScrollerPosition( Vector3 localPosition, bool usePhysics )
	{
		if( !usePhysics )
		{
			transform.localPosition = localPosition;
		}
	}
	
	private void UpdatePosition(float deltaTime, bool usePhysics)
	{
		//stop unintentinal changes of elements due to dependency on Start call
		if(!initialised)
		{
			return;
		}
		
		if( lockToLimits && !scrolling )
		{
			Vector3 lockedPos;
			// LockPosition reports false when the position already lies inside the limit, in which
			// case nothing moves unless a reset is in progress.
			bool hasReset = UIElement.ScrollLimit.LockPosition( transform.localPosition , out lockedPos );
			if( !hasReset )
			{
				if( !resetPosition )
				{
					return;
				}
				else
				{
					lockedPos = transform.localPosition;
				}
			}
			SetScrollerPosition( lockedPos, usePhysics );
			
			return;
		}
		
		if(lastInput != null)
		{
			// The camera is saved here and restored after conversion so other UI code keeps its
			// own viewport camera.
			Camera originalUICam = UICamera.viewportCamera;
				
			if(viewPortRelavtiveLimits)
			{
				UICamera.viewportCamera = scrollCam;			
			}
			
			//convert last frame input world position into local position of attached GameObject
			Vector3 localInputPosition = this.transform.parent.worldToLocalMatrix.MultiplyPoint3x4(lastInput.WorldPosition);
			
			//On mouse up, stop scrolling
			if(lastInput.InputPhase == InputData.Phase.Up)
			{
				// The final Up sample is consumed without moving the scroller, so a release never
				// adds a last jump.
				scrolling = false;
				
				lastInput = null;
				
				//Since it's the end of input and we have waited for scroll axis update, reset this
				this.scrollAxisActive = false;

			}
			else//otherwise apply position to stored input position 
			{
				//Update position of element
				SetScrollerPosition( localInputPosition, usePhysics );
			}
			
			if(viewPortRelavtiveLimits)
			{
				UICamera.viewportCamera = originalUICam;
			}
		}
		
	}
	
	void FixedUpdate()
	{
	}
	
	private void OnInputCanceled(UIElementInputData inputData)
	{
		OnInputUp(inputData);	
		// Cancel is handled as a release and then returns the element to its normal input state.
		GetComponent<UIElement>().RecieveInput();
	}
	
	private void OnInputUp(UIElementInputData inputData)
	{
		lastInput = inputData;
	}
	
	private void OnInputDown(UIElementInputData inputData)
	{	
		lastInput = inputData;
		scrolling = true;
	}
	
	private void OnInputStationary(UIElementInputData inputData)
	{
		lastInput = inputData;
	}
	
	private void OnInputMoved(UIElementInputData inputData)
	{
		lastInput = inputData;
	}
	
	public void ResetPosition()
	{
		Vector3 lockedPos;
		
		// Setting resetPosition lets UpdatePosition treat an in-bounds position as a valid locked
		// position during this call.
		resetPosition = true;
		
		bool hasReset = UIElement.ScrollLimit.LockPosition( transform.localPosition , out lockedPos );
		if(hasReset)
		{
			SetScrollerPosition( lockedPos, false );		
		}		
		resetPosition = false;
		
	}
	
}
