using UnityEngine;

/// <summary>
/// Copies inspector build settings into static fields read at runtime.
/// </summary>
public class BuildParameters : MonoBehaviour {

	public static Platform platform = Platform.Mobile;
	
	
	public static Content content;
	public static Quality quality;
	public static DebugConfig debugConfig;

	public Platform platformSetting;
    public Content contentSetting;
    public Quality qualitySetting;
    public DebugConfig debugConfigSetting;
	
	//for alternative behvaiours/functionality with prebuild settings (giving the inspector theability to change these
	//values for testing purposes
	public static bool staticsSet = false;
	
	void Awake () 
	{
		// Once staticsSet is true, later instances leave the static settings untouched.
		if(staticsSet)
		{
			return;
		}
		
		
        platform = platformSetting;
        content = contentSetting;
        quality = qualitySetting;
        debugConfig = debugConfigSetting;
        RestrictionSettings.currentRestrictions = new Restrictions(platform, content, quality, debugConfig);

	}
	
	
	void OnEnable () 
	{

	}
}
