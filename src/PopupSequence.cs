using UnityEngine;

/// <summary>
/// Shows the popups in popupSequence one after another. spawnNodes is matched to them by index, so
/// both arrays must be the same length.
/// </summary>
public class PopupSequence : MonoBehaviour
{
    /// <summary>
    /// An array of ShowOncePopups in order of when they should be displayed
    /// </summary>
	public GameObject[] popupSequence;

    /// <summary>
    /// The spawning nodes for each popup in the sequence
    /// </summary>
	public string[] spawnNodes;

    
    /// <summary>
    /// The popup spawner script which is used to display each of the popups in the sequence
    /// </summary>
	public ShowOncePopupSpawner popupSpawner;

    /// <summary>
    /// The delay before displaying the first popup in the sequence
    /// </summary>
	public float sequenceStartDelay;

    /// <summary>
    /// Event to be triggered when the sequence is finished
    /// </summary>
    public InvokerComponent onSequenceFinished;

    /// <summary>
    /// Event to be triggered when the sequence starts
    /// </summary>
    public InvokerComponent onSequenceStart;

	// index of the next popup in the sequence
	private int nextIndex;

	// the next popup to be dispalyed
	private GameObject currentPopup;

	//whether the popup has been active since it was spawned on not
	private bool currentPopupBeenActive;

	//the disabled layer used while waiting to display a popup
	private int disabledLayer;

    /// <summary>
    /// Whether user has pressed to continue on the first screen yet in the sequence (the welcome screen)
    /// </summary>
	public bool sequenceStarted;

    void Awake()
    {
    }

    /// <summary>
    /// Starts the sequence. 
    /// </summary>
	public void StartSequence()
	{
    }

    /// <summary>
    /// Sends out the messages when the sequence has been started.
    /// </summary>
    void SequenceStarted()
    {
    }

    /// <summary>
    /// Spawns the next ShowOncePopup in the sequence
    /// </summary>
    public void SpawnNext()
    {
    }

	/// <summary>
	/// Waits for the ShowOncePopup to display then calls the event to let the game know the sequence has finished 
	/// and destroys the popup spawner
	/// </summary>
    void Update()
    {
    }
}
