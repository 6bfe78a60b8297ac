/*
 * Unity component with no members, so it can only be attached to a GameObject and found there by
 * its type.
 */
using UnityEngine;

public class ExplosionBlocker : MonoBehaviour
{
}
