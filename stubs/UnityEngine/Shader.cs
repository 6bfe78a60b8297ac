// Stand-in for the engine's Shader: an asset reference with a name. Missing art is a blank placeholder.
namespace UnityEngine
{
	public class Shader : Object
	{
	}
}
