// Stand-in for the engine's AudioListener (a field type only).
namespace UnityEngine
{
	public class AudioListener : Behaviour
	{
	}
}
