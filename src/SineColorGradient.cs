using UnityEngine;

/// <summary>
/// A colour that swings between two colours along a sine wave.
/// </summary>
[System.Serializable]
public class SineColorGradient
{
	public Color colorA = Color.white;
	public Color colorB = Color.white;
	public float colorOffset = 1.0f;

	public Color Evaluate( float t )
	{
		float blend = ( Mathf.Sin( t * Mathf.PI * 2 ) + 1 ) / 2;
		return new Color( colorA.r + ( colorB.r - colorA.r ) * blend,
			colorA.g + ( colorB.g - colorA.g ) * blend,
			colorA.b + ( colorB.b - colorA.b ) * blend,
			colorA.a + ( colorB.a - colorA.a ) * blend );
	}
}
