// Stand-in for the engine's Time, advanced by the host loop each frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }

		internal static void Advance(float unscaledDelta)
		{
			deltaTime = unscaledDelta * timeScale;
			time += deltaTime;
			frameCount++;
		}

		internal static void Reset()
		{
			timeScale = 1f;
			fixedDeltaTime = 0.02f;
			deltaTime = 0;
			time = 0;
			frameCount = 0;
		}
	}
}
