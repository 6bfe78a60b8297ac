/*
 * Unity component with only a LateUpdate hook, which Unity calls every frame after all Update
 * calls.
 */
using UnityEngine;

public class FixedUpVector : MonoBehaviour
{
	private void LateUpdate()
	{
	}
}
