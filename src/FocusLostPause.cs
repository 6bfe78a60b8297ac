/*
 * Unity component with a pause menu, action menus and separate flags for device and editor.
 * OnApplicationPause is called by Unity with true on pause and with false on resume.
 */
using UnityEngine;

public class FocusLostPause : MonoBehaviour
{
	private UIMenuManager menuManager;

	public UIMenu pauseMenu;

	public UIMenu[] actionMenus;

	public bool disablePauseOnFocusLost;

	public bool disablePauseOnFocusLostInEditor;

	private void Awake()
	{
	}

	private void OnApplicationPause(bool paused)
	{
	}
}
