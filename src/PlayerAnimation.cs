using UnityEngine;

/// <summary>
/// The player's animation layers: the weight an animation plays with.
/// </summary>
public class PlayerAnimation : MonoBehaviour
{
	public Animation animationComponent;

	public void SetLayerWeight( string layerName, string animationName, float weight )
	{
		if ( animationComponent[ animationName ] != null ){
			animationComponent[ animationName ].weight = weight;
		}
	}
}
