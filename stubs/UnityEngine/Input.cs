// Stand-in for the engine's Input: the host sets the mouse position and buttons that the scripts
// read.
namespace UnityEngine
{
	public static class Input
	{
		static readonly bool[] buttons = new bool[5];

		public static Vector3 mousePosition { get; set; }

		public static bool GetMouseButton(int button)
		{
			return buttons[button];
		}

		public static void SetMouseButton(int button, bool down)
		{
			buttons[button] = down;
		}

		internal static void Reset()
		{
			mousePosition = Vector3.zero;
			for (int i = 0; i < buttons.Length; i++) buttons[i] = false;
		}
	}
}
