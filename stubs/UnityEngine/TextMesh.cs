// Stand-in for the engine's TextMesh: keeps its text and font.
namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
		public Font font;
	}
}
