/*
 * A MonoBehaviour holding one private static StatCounter shared by every instance.
 */
using UnityEngine;


public class QuickGet : MonoBehaviour 
{
	static private StatCounter bodyCounter;
}
