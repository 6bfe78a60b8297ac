// Stand-in for the engine's Collision, handed to OnCollisionEnter by whoever reports the contact.
namespace UnityEngine
{
	public class Collision
	{
	}
}
