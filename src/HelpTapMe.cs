/*
 * Unity component pairing a help prefab, its private instance and a parent transform with show and
 * hide timeouts. It has a DisplayEvents choice each for showing and for hiding: start, timeout,
 * kill, damage, spawn timeout or a custom event.
 */
using UnityEngine;

public class HelpTapMe : MonoBehaviour
{
	public enum DisplayEvents
	{
		Start,
		Timeout,
		OnKill,
		OnDamage,
		OnSpawnTimeout,
		CustomEvent
	}

	public Transform parentTransform;

	public GameObject helpAssetPrefab;

	public float showTimeout;

	public float hideTimeout;

	private GameObject helpInstance;

	public bool restartTimerOnHide;

	public bool activated;

	/// <summary>
	/// Static, so one last-event time is shared by every instance of this component.
	/// </summary>
	private static float lastTimeEvent;

	public DisplayEvents showWhen;

	public DisplayEvents hideWhen;

	private void Start()
	{
	}

	private void OnSpawn()
	{
	}

	private void OnKill(bool gameOver)
	{
	}

	private void OnDamaged()
	{
	}

	public void DisplayHelp()
	{
	}

	private void HideHelp()
	{
	}
}
