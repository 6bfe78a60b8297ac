using UnityEngine;

/// <summary>
/// The quality levels by name; the current one is the engine's quality level.
/// </summary>
public class NewQualitySettings
{
	public enum Quality
	{
		Fastest,
		Fast,
		Simple,
		Good,
		Beautiful,
		Fantastic
	}

	public static Quality GetCurrentQualitySetting()
	{
		return (Quality)QualitySettings.GetQualityLevel();
	}

	public static string GetQualityName( Quality quality )
	{
		return QualitySettings.names[ (int)quality ];
	}
}
