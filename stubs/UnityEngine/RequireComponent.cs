// Stand-in for the engine's [RequireComponent] attribute, which only the editor reads.
using System;

namespace UnityEngine
{
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type requiredComponent) { }
	}
}
