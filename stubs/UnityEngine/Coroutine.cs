// Stand-in for the engine's Coroutine handle.
namespace UnityEngine
{
	public class Coroutine
	{
	}
}
