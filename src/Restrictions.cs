using UnityEngine;
using System;	//Required for Enum

/// <summary>
/// One combination of platform, content, quality and debug config.
/// </summary>
[System.Serializable]
public class Restrictions
{	
	public Platform platform = Platform.Desktop;
	public Content content = Content.Full;
	public Quality quality = Quality.High;
	public DebugConfig debugConfig = DebugConfig.None;
	
	public  Restrictions(Platform _platform, Content _content, Quality _quality, DebugConfig _debugConfig)
	{
		platform = _platform;
		content = _content;
		quality = _quality;
		debugConfig = _debugConfig;
	}	
}
