using UnityEngine;

/// <summary>
/// Shakes the camera by playing one of the shake clips, weighted by the violence of the shake.
/// </summary>
public class CameraShake : MonoBehaviour
{
	public void Shake( AnimationClip[] shakeAnimations, float violence )
	{
		Animation shakeAnimation = GetComponent<Animation>();
		AnimationClip clip = IxdeTix.util.Random.OneOf( shakeAnimations );

		if ( shakeAnimation[ clip.name ] == null ){
			shakeAnimation.AddClip( clip, clip.name );
		}
		shakeAnimation.Play( clip.name );
		shakeAnimation[ clip.name ].weight = violence;
	}
}
