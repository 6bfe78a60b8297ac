// Stand-in for the engine's Application. The host sets the data path and version; OpenURL is only
// logged.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isPlaying = true;
		public static string version = "1.0";
		public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL " + url);
		}
	}
}
