// Stand-in for the engine's SendMessageOptions.
namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver, DontRequireReceiver
	}
}
