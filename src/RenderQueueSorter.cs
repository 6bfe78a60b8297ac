/*
 * Groups materials under render queue numbers set in the inspector; a static flag records whether
 * the queues have been set.
 */
using UnityEngine;

public class RenderQueueSorter : MonoBehaviour 
{
	public QueueGroup[] queueGroups;
	
	private static bool queuesSet = false;
	
	[System.Serializable]
	public class QueueGroup
	{
		public int queue;
		public Material[] materials;	
	}
	
	void Awake()
	{		
	}
}
