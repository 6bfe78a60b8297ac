// Stand-in for the engine's Debug log, written to the console.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static bool enabled = true;

		public static void Log(object message) { Write("", message); }
		public static void LogWarning(object message) { Write("Warning: ", message); }
		/// <summary>
		/// The context is ignored, while Unity's console links the message to that object.
		/// </summary>
		public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
		public static void LogError(object message) { Write("Error: ", message); }

		static void Write(string level, object message)
		{
			if (enabled) Console.WriteLine(level + message);
		}
	}
}
