// Stand-in for the engine's [HideInInspector] attribute, which only the editor reads.
using System;

namespace UnityEngine
{
	public class HideInInspector : Attribute
	{
	}
}
