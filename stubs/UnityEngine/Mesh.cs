// Stand-in for the engine's Mesh: an asset reference with a name. Missing art is a blank placeholder.
namespace UnityEngine
{
	public class Mesh : Object
	{
	}
}
