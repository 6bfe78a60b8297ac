/*
 * A MonoBehaviour with no fields and no message methods, so it adds no behaviour.
 */
using UnityEngine;

public class UVScroll : MonoBehaviour
{
}
