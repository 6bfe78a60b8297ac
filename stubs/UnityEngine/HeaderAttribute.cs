// Stand-in for the engine's [Header] attribute, which only the editor reads.
using System;

namespace UnityEngine
{
	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}
}
