// Stand-in for the engine's QueueMode.
namespace UnityEngine
{
	public enum QueueMode
	{
		CompleteOthers, PlayNow
	}
}
