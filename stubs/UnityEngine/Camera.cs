// Stand-in for the engine's Camera. A screen point maps to a ray from the camera's position offset
// by the point (one world unit a pixel), along the camera's forward. Nothing is drawn.
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				return EngineLoop.Objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy)
					.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), transform.forward);
		}
	}
}
