// Stand-in for the engine's AudioClip: an asset reference with a name. Missing art is a blank placeholder.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
