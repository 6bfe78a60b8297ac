/*
 * Start has an empty body, so adding this component changes nothing.
 */
using UnityEngine;

public class SleepOnStart : MonoBehaviour
{
	void Start()
	{
	}
}
