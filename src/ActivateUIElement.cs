using UnityEngine;

/// <summary>
/// Enables a UIElement at Start or after a delay, or disables it.
/// </summary>
public class ActivateUIElement : MonoBehaviour 
{
	public bool activateAtStart;
	
	public float delay;
	
	public UIElement uiElement;
	
	public bool useGameTime;
	
	private bool complete;
	
	void Awake ()
    {
		if( uiElement == null )
		{
			uiElement = GetComponent<UIElement>();
			
			if( uiElement == null )
			{
				// Without an element the component turns itself off, so Start and Update never
				// run.
				this.enabled = false;
			}
		}
	}
	
	// Use this for initialization
	void Start ()
    {
		// activateAtStart with useGameTime holds activation until Update, where the delay counts
		// down.
		if( activateAtStart )
		{
			if( !useGameTime )
			{
				uiElement.Enable();
				complete = true;
			}
		}
		else
		{
			complete = true;
			
			uiElement.Disable();
		}
	
	}
	
	// Update is called once per frame
	void Update ()
    {
		if( complete )
		{
			return;
		}
		
		// Counts down in real frame time before activation, or in game time below.
		if( !useGameTime )
		{
			delay -= Time.deltaTime;
		}
		
		if( delay <= 0 )
		{
			uiElement.Enable();
			
			complete = true;
		}
		else if( useGameTime )
		{
			delay -= TimeKeeper.deltaTime;
		}	
	}
}
