/*
 * Enables one chosen component on demand by setting its enabled flag to true.
 */
using UnityEngine;

public class ActivateScript : MonoBehaviour 
{
	public MonoBehaviour activateMe;			//script to activate
	
	public void ActivateAttachedScript()
	{
		activateMe.enabled = true;
	}
}
