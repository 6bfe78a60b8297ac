// Stand-in for the engine's Matrix4x4, holding the translation that Transform gives it.
namespace UnityEngine
{
	public struct Matrix4x4
	{
		Vector3 translation;

		public static Matrix4x4 Translate(Vector3 vector)
		{
			return new Matrix4x4 { translation = vector };
		}

		public Vector3 MultiplyPoint3x4(Vector3 point)
		{
			return point + translation;
		}
	}
}
