using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An event set in the inspector: a message sent to a target object. Firing queues the call;
/// CallAllInQueue sends every queued call in order.
/// </summary>
[System.Serializable]
public class Invoker
{
	private static List<Invoker> queue = new List<Invoker>();

	public GameObject target;
	public string message;

	public virtual void Fire()
	{
		queue.Add( this );
	}

	public static void CallAllInQueue()
	{
		List<Invoker> calls = queue;
		queue = new List<Invoker>();
		foreach ( Invoker call in calls ){
			if ( call.target != null && !string.IsNullOrEmpty( call.message ) ){
				call.target.SendMessage( call.message, null, SendMessageOptions.DontRequireReceiver );
			}
		}
	}
}
