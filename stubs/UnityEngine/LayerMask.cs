// Stand-in for the engine's LayerMask: a bit per layer.
using System;

namespace UnityEngine
{
	[Serializable]
	public struct LayerMask
	{
		public int value;

		public static implicit operator LayerMask(int intVal) { return new LayerMask { value = intVal }; }
		public static implicit operator int(LayerMask mask) { return mask.value; }
	}
}
