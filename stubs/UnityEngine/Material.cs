// Stand-in for the engine's Material: a shader and a colour.
namespace UnityEngine
{
	public class Material : Object
	{
		public Shader shader;
		public Color color = Color.white;

		public void CopyPropertiesFromMaterial(Material mat)
		{
			color = mat.color;
		}
	}
}
