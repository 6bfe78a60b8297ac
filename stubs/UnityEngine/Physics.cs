// Stand-in for the engine's Physics: rays against the bounds of active colliders, nearest first.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Physics
	{
		public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance)
		{
			return RaycastNonAlloc(ray, results, maxDistance, -1);
		}

		public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject go in EngineLoop.Objects)
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Collider c in go.GetComponents<Collider>())
					if (c.enabled && c.bounds.IntersectRay(ray, out float d) && d <= maxDistance)
						hits.Add(new RaycastHit { collider = c, distance = d });
			}
			int count = 0;
			// Hits are sorted nearest first and then cut to the array's length, whereas Unity's
			// RaycastNonAlloc promises no order.
			foreach (RaycastHit hit in hits.OrderBy(h => h.distance).Take(results.Length))
				results[count++] = hit;
			return count;
		}
	}
}
