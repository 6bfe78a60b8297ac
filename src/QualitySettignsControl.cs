using UnityEngine;

/// <summary>
/// Used in the menu to let users turn on and off quality settings like colour correction, bloom etc 
/// which most have an effect on predominatly middle of the range and high-end devices
/// </summary>
public class QualitySettignsControl : MonoBehaviour
{
    public UIToggle[] qualityToggles;

	// Keep track of the Anti-Aliasing level.
	static int aaLevel = 0;

    // Update the toggle boxes due to what the player has already selected.
    void Start()
    {
    }

	// Set the level of aliasing.
	public static void SetAALevel(int level)
	{
    }

    // Called when the player hits "Apply"
    public static void SetQuality(int quality)
    {
    }
}
