using UnityEngine;
using IxdeTix;

public class SceneSpecificSetup : MonoBehaviour {
	public string defaultMenuName;
	
	void Start(){		
		
		
		// Camera.main can be null in a scene without a tagged main camera, which would throw here.
		MusicController musicController = Camera.main.GetComponent<MusicController>();
		

		
		// Music
		if ( musicController != null ){
			Debug.Log ("Music controller found");
			// finds the correct audio code and manages the cross fade over time as well
			musicController.PlayMusic ();
		} else {
			Debug.Log ("Music controller not found");
		}
	}
}
