// Stand-in for the engine's WaitForEndOfFrame: a coroutine yielding it resumes after LateUpdate.
namespace UnityEngine
{
	public class WaitForEndOfFrame
	{
	}
}
