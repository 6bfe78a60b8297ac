using UnityEngine;

/// <summary>
/// The bullet tracers' shared textures, colours and mode.
/// </summary>
public class TracerManager
{
	public static Texture[] textures = { new Texture() };
	public static SineColorGradient[] textureGradients = { new SineColorGradient(), new SineColorGradient(), new SineColorGradient(), new SineColorGradient(), new SineColorGradient() };
	public static bool lindaVision;
	public static int bulletTypeID;

	// A discarded tracer's line is redrawn.
	public static void DiscardTracer( int index, VectorLine line )
	{
		line.dirty = true;
	}
}
