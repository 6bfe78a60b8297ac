using UnityEngine;

/// <summary>
/// Keeps the text mesh's starting text for the level name display.
/// </summary>
public class ShowLevelName : MonoBehaviour
{
	public TextMesh textMesh;
	private string originalText = null;
	
	void Start()
	{
		originalText		= textMesh.text;
	}
	
	// Setup our Level Name indicator on each level as its loaded
	void OnLevelWasLoaded( int levelIndex )
	{
	}
}
