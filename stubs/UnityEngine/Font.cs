// Stand-in for the engine's Font: an asset reference with a name. Missing art is a blank placeholder.
namespace UnityEngine
{
	public class Font : Object
	{
	}
}
