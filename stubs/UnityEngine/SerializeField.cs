// Stand-in for the engine's [SerializeField] attribute, which only the editor reads.
using System;

namespace UnityEngine
{
	public class SerializeField : Attribute
	{
	}
}
