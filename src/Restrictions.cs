/*
 * Describes one build configuration by platform, content, quality and debug config, defaulting to
 * desktop, full, high and none.
 */
using UnityEngine;
using System;	//Required for Enum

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
	
	//Restrictions match when all their settings are equal
	public static bool operator ==(Restrictions a, Restrictions b)
	{
		// Two nulls are equal, while a null and a non-null are not. Using ReferenceEquals avoids
		// calling this operator recursively.
		if(ReferenceEquals(a, null) || ReferenceEquals(b, null))
		{
			return ReferenceEquals(a, b);
		}
		return a.platform == b.platform && a.content == b.content && a.quality == b.quality && a.debugConfig == b.debugConfig;
	}
	
	public static bool operator !=(Restrictions a, Restrictions b)
	{
		return !(a == b);
	}
	
	public override bool Equals(object other)
	{
		// An argument that is null or not a Restrictions becomes null through as, so the result is
		// false because this is never null.
		return this == other as Restrictions;
	}
	
	public override int GetHashCode()
	{
		// Each setting is shifted into its own byte. For example, the values 1, 0, 2 and 0 give
		// 0x01000200, so restrictions that compare equal also hash equal.
		return ((int)platform << 24) ^ ((int)content << 16) ^ ((int)quality << 8) ^ (int)debugConfig;
	}
}
