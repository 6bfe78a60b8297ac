// Stand-in for the engine's GUIText: keeps its material.
namespace UnityEngine
{
	public class GUIText : Behaviour
	{
		public Material material = new Material();
	}
}
