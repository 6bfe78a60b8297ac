/*
 * Unity component with a private hostage taker count, a hero movement reference, related triggers,
 * an action message and its display flag, plus Awake, OnKill and OnCharlieTriggerEnter.
 */
using UnityEngine;

public class HostageZone : MonoBehaviour
{
	private int hostageTakerCount;

	private PlayerMovement heroMovement;

	public GameObject[] relatedTriggersToDisable;

	public string actionMessage;

	private bool displayActionMessage;

	private InfoMessage infoMessage;

	private void Awake()
	{
	}

	private void OnKill(bool gameOver)
	{
	}

	private void OnCharlieTriggerEnter()
	{
	}
}
