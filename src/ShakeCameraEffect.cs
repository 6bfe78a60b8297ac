using UnityEngine;

/// <summary>
/// Shakes the camera on start, on becoming visible, or on collision, weaker with distance.
/// </summary>
public class ShakeCameraEffect : MonoBehaviour {
	public AnimationClip[] shakeAnimations;
	public float fallOffEndDistance = 50.0f;
	public float fallOffStartDistance = 20.0f;

	// Collision shakes
	public float collisionMax = 0.25f;
	public float collisionMin = 0.1f;

	// Trigger shake on collision or on becoming visible?
	public enum ShakeEvent{
		Start,
		OnBecameVisible,
		OnCollision
	}
	
	public ShakeEvent shakeEvent;

	private GameObject cam;
	private CameraShake cameraShake;

	// Get a reference to the cameras' CameraShake component
	public void Awake(){
		// Only the camera object is found here; its CameraShake is fetched lazily on the first
		// shake.
		cam						= GameObject.FindGameObjectWithTag("CameraObject");
	}

	public void OnDestroy(){
	}

	public void OnPostLoad(){
		cam						= GameObject.FindGameObjectWithTag("CameraObject");
		// Cleared so the next Shake fetches the component from the newly found camera.
		cameraShake				= null;
	}

	// Pass violence argument to CameraShake class to invoke the shake
	public void Shake( float violence ){
		if ( cameraShake == null ){
			cameraShake			= cam.GetComponent<CameraShake>();
		}

		// The camera may not have a shake component
		if( cameraShake != null ) {
			cameraShake.Shake(shakeAnimations, violence );
		}
	}

	public void Start(){
		if( shakeEvent == ShakeEvent.Start )
			Shake( 1.0f );
	}

	// Shake less the further the camera is away, up to the fall off end distance
	public void OnBecameVisible(){
		if ( shakeEvent == ShakeEvent.OnBecameVisible ){
			Vector3 distance		= cam.transform.position - transform.position;
			// Lerp clamps, so 0 m gives 1, 25 m with end 50 gives 0.5, and 50 m or more gives 0.
			float violence			= Mathf.Lerp( 1, 0, distance.magnitude / fallOffEndDistance );
			Shake( violence );
		}
	}
	 
	// On collision shake the camera
	public void OnCollisionEnter( Collision collision){
		if ( shakeEvent == ShakeEvent.OnCollision ){
			Vector3 distance		= cam.transform.position - transform.position;

			float range				= collisionMax - collisionMin;
			float fallOffLength		= fallOffEndDistance - fallOffStartDistance;
			// Clamped: with the defaults, 20 m or less gives 0.25 and 50 m or more gives 0.1.
			float violence			= Mathf.Clamp( collisionMax - ( ( ( distance.magnitude - fallOffStartDistance ) / fallOffLength ) * range ), collisionMin, collisionMax );

			Shake( violence );
		}
	}
}
