// Stand-in for the engine's AnimationCurve (a field type only).
using System;

namespace UnityEngine
{
	[Serializable]
	public class AnimationCurve
	{
	}
}
