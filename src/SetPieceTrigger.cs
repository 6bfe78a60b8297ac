using UnityEngine;

/// <summary>
/// Runs in the editor too, so set pieces can be previewed without entering play mode.
/// </summary>
[ ExecuteInEditMode ]
public class SetPieceTrigger : MonoBehaviour
{
	public GameObject[] setPieces;
	public bool activeInEditMode;
	public bool disableOnTrigger;
	private bool previewShown;

	// Enable / Disable setpieces on awake, dependant on whether we are in the editor or not
	void Awake()
	{
		Trigger();
		previewShown = activeInEditMode;
	}
	
	// Trigger all the setpieces in the list
	public void Trigger()
	{
		if(Application.isPlaying || activeInEditMode) {
			foreach(GameObject go in setPieces) {
				// Flips each piece rather than setting it, so every extra call reverses the last.
				go.SetActive(!go.activeSelf);
			}
		}
	}
	
	// Trigger the setpieces when something enters the trigger
	void OnTriggerEnter()
	{
		// Trigger callbacks are ignored in edit mode so only the preview toggles there.
		if(!Application.isPlaying) return;
		Trigger();
		if(disableOnTrigger) gameObject.SetActive(false);
	}

	// Useful only when in the editor, so the user can see what the result will be of any changes
	void Update()
	{
		if(!Application.isPlaying && activeInEditMode && !previewShown) {
			// Flips the pieces once when the preview is switched on, and keeps that result.
			Awake();
		}
	}
}
