// Stand-in for the engine's ParticleSystem: keeps its emission rate.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public float emissionRate = 10f;
	}
}
