// Stand-in for the engine's QualitySettings: the current quality level and the level names.
namespace UnityEngine
{
	public static class QualitySettings
	{
		public static readonly string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		static int level = 3;

		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = index; }
	}
}
