using UnityEngine;

/// <summary>
/// A spawned hit effect, with the special attack's effect it carries.
/// </summary>
public class SpawnEffect : MonoBehaviour
{
	public GameObject effect;
}
