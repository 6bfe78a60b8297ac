// Stand-in for VectorLine from an outside line-drawing library: keeps the line's points, UVs and
// colours (two UVs and colours a segment's pair of points). Nothing is drawn.
using UnityEngine;

public class VectorLine
{
	public string name;
	public Vector3[] points;
	public Vector2[] uvs;
	public Color[] colors;
	public Material material;
	public float lineWidth;
	public bool dirty;

	public VectorLine(string name, Vector3[] points, Texture texture, Material material, float width, float capLength, bool continuous)
	{
		this.name = name;
		this.points = points;
		this.material = material;
		lineWidth = width;
		uvs = new Vector2[points.Length];
		colors = new Color[points.Length];
	}
}
