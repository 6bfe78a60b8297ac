using System;
using UnityEngine;

/// <summary>
/// A consumable item's use, raised when the player takes it.
/// </summary>
public class TakeConsumableEvent : MonoBehaviour
{
	public Action useEvent;
}
