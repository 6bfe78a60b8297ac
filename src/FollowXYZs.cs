/*
 * Unity component, also run in edit mode, that pairs a target transform with follower objects
 * given directly, by tag or by name, and with per-axis x, y and z flags. Settings for smoothing,
 * offset and min/max each have a matching setter. FollowWhen picks one of the three Unity hooks
 * that the class declares, and separate flags cover game mode and edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FollowXYZs : MonoBehaviour
{
	/// <summary>
	/// Each value corresponds to one of the Update, FixedUpdate and LateUpdate methods declared
	/// below.
	/// </summary>
	public enum FollowWhen
	{
		Update,
		FixedUpdate,
		LateUpdate
	}

	public Transform target;

	public GameObject[] followObjects;

	public string followObjectTag;

	public string followObjectName;

	public bool x;

	public bool y;

	public bool z;

	public bool smoothFollow;

	/// <summary>
	/// A float weight set through SmoothFollowWeight.
	/// </summary>
	public float smoothingWeight;

	public bool useOffset;

	public bool executeInGameMode;

	public bool executeInEditMode;

	public bool useMinMax;

	public FollowWhen followWhen;
	
	public bool debugFollowXYZ;

	/// <summary>
	/// Write-only: Offset can be set but not read through this property.
	/// </summary>
	public Vector3 Offset
	{
		set
		{
		}
	}

	/// <summary>
	/// Takes one flag per axis, in the same x, y, z order as Follow(bool, bool, bool).
	/// </summary>
	public void ResetPosition(bool setx, bool sety, bool setz)
	{
	}

	public void UseOffset(bool useOffset)
	{
	}

	public void SmoothFollowWeight(float followWeight)
	{
	}

	public void SmoothFollow(bool follow)
	{
	}

	public void FollowX(bool follow)
	{
	}

	public void FollowY(bool follow)
	{
	}

	public void FollowZ(bool follow)
	{
	}

	public void Follow(bool followX, bool followY, bool followZ)
	{
	}

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	public void OnPostLoad()
	{
	}

	private void Start()
	{
	}

	private void FixedUpdate()
	{
	}

	/// <summary>
	/// Private parameterless overload; C# tells it apart from the public three-flag Follow by its
	/// parameter list.
	/// </summary>
	private void Follow()
	{
	}

	private void Update()
	{
	}

	private void LateUpdate()
	{
	}
}
