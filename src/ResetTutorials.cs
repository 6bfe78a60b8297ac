using UnityEngine;

/// <summary>
/// Exposes a way to reset the tutorials and popups which are to be shown only once
/// so that they can be reviewed again
/// </summary>
public class ResetTutorials : MonoBehaviour
{
    PersistentShowOncePopupData persistentShowOncePopupData;

    void Start()
    {
    }

    /// <summary>
    /// Resets the save data for the shown popups list to be an empty string
    /// </summary>
    public void ResetSaveData()
    {
    }
}
