/// <summary>
/// An Invoker whose call is sent as soon as it fires, with whatever was queued before it.
/// </summary>
[System.Serializable]
public class InvokerComponent : Invoker
{
	public override void Fire()
	{
		base.Fire();
		CallAllInQueue();
	}
}
