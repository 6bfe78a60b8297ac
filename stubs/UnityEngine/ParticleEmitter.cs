// Stand-in for the engine's ParticleEmitter (a field type only).
namespace UnityEngine
{
	public class ParticleEmitter : Behaviour
	{
	}
}
