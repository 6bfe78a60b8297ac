using UnityEngine;

//controls thsi devices resolution, note that android resolution expresses width > height - it only uses the 
//resolution width so any call will look like SetResolution(horizontalResolution, 480) or SetResolution(horizontalResolution, 320) 
public class AndroidResolutionControl : MonoBehaviour
{
	/// <summary>
	/// Starts at 0 until Awake sets it to ScreenResolution.HighSmallSize.
	/// </summary>
	private static int currentSetHeight; //We can also track this for player prefs storage
	
	private static int currentSetWidth = 0;
	
	public UIToggle[] resolutionToggles;
	
	public UIMenu lowFrameRatePrompt;			//prompt to degrade resolution
	
	public UIMenu[] proptMenus;
	
	void Awake()
	{
		currentSetHeight = ScreenResolution.HighSmallSize;
	}

	private static AndroidResolutionControl instance;

	private bool focusChangedRes;

	void Start()
	{
		// Extra copies destroy themselves, and the first one survives scene loads.
		if(instance != null)
		{
			Destroy(this.gameObject);
		}
		else
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		
		// Duplicates also get here, since Destroy takes effect only at the end of the frame.
		UpdateToggleStates();
	}
	
	private void UpdateToggleStates()
	{
	}

	//sizes are default to full screen size of landscape device
	private static void SetResolution(int width, int height)
	{
		//Sanity Check
		if(height == 0 || width == 0)
		{
			Debug.LogError("Error Resolution is zero!!!");
		}
		
		//Tell ScreenResolution to reset the screen dimensions event with screen ratio change
		ScreenResolution.OverrideScreenDimensions(width, height);
		
		currentSetHeight = height;
		currentSetWidth = width;
	}
	
	public static void SetNativeResolution()
	{
	}
	
	void OnApplicationFocus(bool focus)
	{
		if(focus)
		{
			// Marks that a resolution needs to be set again after focus returns, once one has been
			// set.
			if(currentSetHeight != 0)
			{
				focusChangedRes = true;
			}
		}
		
	}
	
	void OnEnable()
	{
	}
	
	public static void SetResolutionToCurrentSetting(bool forceSet)
	{
	}
	
	void LateUpdate()
	{
	}
	
	private void ToggleResolution()
	{
	}
	
	public void SetHighRes()
	{
	}
	
	public void SetLowRes()
	{
	}
}
