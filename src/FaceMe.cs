/*
 * Unity component that also runs in edit mode because of ExecuteInEditMode. It holds a target
 * transform, two distances and a setNow flag, and has an Update hook and a FaceTarget method.
 */
using UnityEngine;

[ExecuteInEditMode]
public class FaceMe : MonoBehaviour
{
	public Transform target;

	public float distance;

	public float setDistance;

	public bool setNow;

	private void Update()
	{
	}

	public void FaceTarget(bool setDistanceNow)
	{
	}
}
