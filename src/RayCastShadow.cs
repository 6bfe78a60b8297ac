using UnityEngine;

/// <summary>
/// Does a simple raycast to try and find the ground
/// And positions the shadow it is attached to accordingly
/// </summary>
public class RayCastShadow : MonoBehaviour
{    
	public float distanceAboveGround;
	
	public string shadowRayOriginNodeName;
	
	GameObject rayOriginNode;
	
	public LayerMask shadowHitLayers;
	
	/// <summary>
	/// The ray is limited to this length, so ground further away than this is not found.
	/// </summary>
	public float maxDistance;
	
	Ray ray;

    public Renderer  shadowRenderer;

    void Awake()
    {
    }

    void Update()
    {
    }
}
