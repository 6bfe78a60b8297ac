// Stand-in for the engine's [ExecuteInEditMode] attribute, which only the editor reads.
using System;

namespace UnityEngine
{
	public class ExecuteInEditMode : Attribute
	{
	}
}
