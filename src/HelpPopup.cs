/*
 * Unity component for a popup built from a SlideOnOff and a UIButton, with a read-time addition, a
 * spawn delay and optional auto-dismiss. Private flags mark whether it can be dismissed and
 * whether it is being dismissed. It keeps active and disabled layer indexes plus a collision layer
 * mask and colliders, and it exposes spawn, dismiss, immediate dismiss, kill and end-of-level pool
 * entry points.
 */
using Engine.FX;
using UnityEngine;

public class HelpPopup : MonoBehaviour
{
	public SlideOnOff slideOnOff;

	public UIButton button;

	public float additionalReadTime;

	public float spawnDelay;

	public bool autoDismiss;

	public float autoDismissTime;

	private bool dismissable;

	private bool dismiss;

	/// <summary>
	/// Layer indexes are single numbers from 0 to 31, unlike a LayerMask bit set.
	/// </summary>
	private int layer;

	private int disabledLayer;

	public LayerMask collisionLayer;

	public Collider[] colliders;

	/// <summary>
	/// A single layer number, unlike the bit mask in collisionLayer; a mask with only bit n set
	/// corresponds to index n.
	/// </summary>
	private int collisionLayerIndex;

	public void Awake()
	{
	}

	public void Start()
	{
	}

	private void SetActiveLayer()
	{
	}

	public void SpawnSlideOnPopup()
	{
	}

	public void OnLevelWasLoaded(int levelIndex)
	{
	}

	private void EnableButton()
	{
	}

	public void DismissImediatly()
	{
	}

	public void Dismiss()
	{
	}

	public void KillMe()
	{
	}

	public void Update()
	{
	}

	public void OnEndOfLevelAutoPool()
	{
	}
}
