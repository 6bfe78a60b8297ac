// Stand-in for the engine's Texture: an asset reference with a name. Missing art is a blank placeholder.
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
