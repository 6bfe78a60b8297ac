//Placeholder class to provide some basic testing functionality of visual assets

using UnityEngine;

/// <summary>
/// Test viewer for visual assets.
/// </summary>
public class AssetViewer : MonoBehaviour
{
	//Assets to view - assume that these are all at the world origin
	//Set to public to make serialisable - should be stripped out in prod.
	public GameObject defaultAsset;
	
	private int currentIndex;
	
	void Start()
	{
		
	}
	
	/// <summary>
	/// Field that is not read in this file.
	/// </summary>
	private bool newTouch;
	
	void NextAsset()
	{
	}
	
	void PreviousAsset()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
}
