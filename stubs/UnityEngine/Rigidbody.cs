// Stand-in for the engine's Rigidbody: keeps its velocity and kinematic flag; an impulse changes the
// velocity by force over mass. Nothing is simulated.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public float mass = 1f;
		public Vector3 velocity;

		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode)
		{
			velocity = velocity + force * (1f / mass);
		}
	}
}
