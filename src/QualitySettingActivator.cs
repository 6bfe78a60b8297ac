using UnityEngine;

// Activates and deactives certain components based on what quality level
// the chopper app is running at
public class QualitySettingActivator : MonoBehaviour 
{
	/// <summary>
	/// The last quality level applied, kept so that work is only redone when the level changes.
	/// </summary>
	int lastQuality;

	public ScriptQuality[] scriptQualitySettings;
	
	[System.Serializable]
	public class ScriptQuality
	{
		public Behaviour script;
		/// <summary>
		/// An int compared with the running quality level.
		/// </summary>
		public int qualityThreshold;
	}
	
	
	public RendererQuality[] rendererQualitySettings;
	
	[System.Serializable]
	public class RendererQuality
	{
		public MonoBehaviour renderer;
		public int qualityThreshold;
	}
	
	int disabledLayer;
	
	void Start()
	{
    }
	
	void SetQualitySettings()
	{
    }
	
    void Update()
    {
    }
}
