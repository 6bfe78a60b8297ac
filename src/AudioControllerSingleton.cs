/*
 * Keeps the first instance across scene loads; any later copy stays in its scene but disables
 * itself.
 */
using UnityEngine;

public class AudioControllerSingleton : MonoBehaviour 
{
	private static AudioControllerSingleton singletonInstance;
	
	void Awake()
	{
		//only for this singleton
		if(singletonInstance == null)
		{
			singletonInstance = this;
			DontDestroyOnLoad(this);
		}
		else
		{
			this.enabled = false;
		}
	}
	
	void OnEnable()
	{
	}
}
