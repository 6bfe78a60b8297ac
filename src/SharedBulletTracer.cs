using UnityEngine;

/// <summary>
/// Fixed ring of bullet tracers drawn as one Vectrosity line, reusing slots in turn.
/// </summary>
public class SharedBulletTracer : MonoBehaviour
{
	public float lineWidth;

	public float tracerScrollTime;
	public AnimationCurve scrollCurve;
	public float tracerFadeTime;
	public AnimationCurve fadeCurve;

	public float textureVisiblePercentage;

	public Material lineMaterial;
	public Material lineMaterialDeluxe;
	public int maxTracers;
	public int tracerSegments;
	private float updateSpeed;
	
	private float[] tracerT;
	private float scrollSpeed;
	private float[] tracerScrollT;
	private float fadeSpeed;
	private float[] tracerFadeT;

	private int[] tracerTextureIndex;

	BulletTracerAnchor[] startAnchor;
	
	private int lastTracerIndex;

	private VectorLine vectorLine;
	
	private float tracerLifeTime;
	private float inverseSegments;

	private float scrollCurveTime;
	private float fadeCurveTime;

	// Initialise tracer system on game load
	private void Initialise()
	{
		// Set up data arrays
		tracerT = new float[maxTracers];
		tracerScrollT = new float[maxTracers];
		tracerFadeT = new float[maxTracers];
		tracerTextureIndex = new int[maxTracers];
		startAnchor = new BulletTracerAnchor[maxTracers];
		
		// Create vector line so we can alter it as we fire bullets
		Vector3[] points = new Vector3[tracerSegments*2];
		
		// Places 2 points per segment on a unit circle; a tracerSegments of 0 leaves an empty
		// line.
		for(int i = 0; i < tracerSegments*2; i++) {
			points[i].x = Mathf.Cos(i*Mathf.PI*2 / (tracerSegments*2));
			points[i].y = .1f; // to alert me when things are initialised wrong
			points[i].z = Mathf.Sin(i*Mathf.PI*2 / (tracerSegments*2));
		}
		// The first segment's two points start at the origin.
		points[0] = new Vector2(0.0f, 0.0f);
		points[1] = new Vector2(0.0f, 0.0f);
		
		vectorLine = new VectorLine("Path", points, TracerManager.textures[0], lineMaterial, lineWidth / 10.0f, 1.0f, false);

		tracerLifeTime = tracerScrollTime + tracerFadeTime;
		inverseSegments = 1.0f/tracerSegments;

		// Reciprocals so later scaling is a multiply; a zero scroll or fade time gives infinity.
		scrollCurveTime = 1/tracerScrollTime;
		fadeCurveTime = 1/tracerFadeTime;
	}

	void Awake()
	{
		Initialise();
	}

	void OnDestroy()
	{
	}

	void OnPostLoad()
	{
		vectorLine				= null;
		Initialise();
	}
	
	// Spawn a fresh tracer from the object pool, setting up the points in the line, textures etc
	void SpawnTracer( int lineIndex, Vector3 start, Vector3 end, float timeSinceShot )
	{
		// Set up tracers starting position and reset fade and travelling timers
		tracerT[lineIndex] = updateSpeed - updateSpeed*timeSinceShot;
		tracerScrollT[lineIndex] = tracerT[lineIndex];
		tracerFadeT[lineIndex] = 0;
		
		SetPointsOnLine(start, end, lineIndex);
		SetUVsOnLine(lineIndex);
		SetColoursOnLine(lineIndex);
	}
	
	// Take an average tracer from the queue and call SpawnTracer, resetting the line on that index
	public void SpawnTracer( Vector3 _start, Vector3 _end, float timeSinceShot )
	{
		// Set the last tracer in the array to be the tracer we cann from, then spawn the tracer
		lastTracerIndex = (lastTracerIndex+1)%maxTracers;

		SpawnTracer(lastTracerIndex, _start, _end, timeSinceShot );
	}

	// Build the initial line, after we have set up the linewidth etc in this object
	public void SpawnTracer( BulletTracerAnchor _startAnchor, Vector3 end, float timeSinceShot )
	{
		// Get the last used tracer data and reinitialise...
		lastTracerIndex 	= (lastTracerIndex+1)%maxTracers;
		int lineIndex 		= lastTracerIndex;
		
		// Cleared first so a reused slot never keeps an anchor from an earlier tracer.
		startAnchor[lineIndex]			= null;
		
		// if the anchor is destroyed due to sudden player movement, dont anchor..
		if ( _startAnchor != null ){
			startAnchor[lineIndex]		= _startAnchor;
		}
		
		Vector3 _start;
		
		if ( startAnchor[lineIndex] != null ){
			startAnchor[lineIndex].Setup( end, timeSinceShot );
			// The anchor's start is offset in place by its own position, so Setup must reset it
			// before each use.
			startAnchor[lineIndex].start	+= startAnchor[lineIndex].transform.position;
			_start							= startAnchor[lineIndex].start;
		} else {
			// A destroyed anchor still holds the start it was last given.
			_start				= _startAnchor.start;
		}

		// Set up tracers starting position and reset fade and travelling timers
		tracerT[lineIndex] 				= updateSpeed - updateSpeed*timeSinceShot;
		tracerScrollT[lineIndex] 		= tracerT[lineIndex];
		tracerFadeT[lineIndex] 			= 0;
		
		SetPointsOnLine(_start, end, lineIndex );
		SetUVsOnLine( lineIndex );
		SetColoursOnLine( lineIndex );
	}


	// Variables we need to set up a line's start, end, and in between the start and end
	private void SetPointsOnLine( Vector3 _start, Vector3 _end, int lineIndex ){
		for(int segmentIndex = 0; segmentIndex < tracerSegments; segmentIndex++) {
			SetPointsOnSegment(lineIndex, segmentIndex, _start, _end );
		}
	}
	
	// Only visual at the moment, the segments of the bullet tracer
	private void SetPointsOnSegment(int lineIndex, int segmentIndex, Vector3 segmentStart, Vector3 segmentEnd )
	{
	}

	// Only necessary when we are using LetterBox tracer textures, as the skinny textures work better with continential stretching on the UVMapping
	private void SetUVsOnLine( int lineIndex )
	{
		// Skips UV updates in this mode and keeps the line's existing UVs.
		if ( TracerManager.lindaVision == true ){
			return;
		}

		for(int segmentIndex = 0; segmentIndex < tracerSegments; segmentIndex++)
		{
			// Segment 0 spans 0 to 0.5 of the texture; the others share 0.4 to 0.5.
			if(segmentIndex == 0)		SetUVsOnSegment(lineIndex, segmentIndex, 0, 0.5f);
			else SetUVsOnSegment(lineIndex, segmentIndex, 0.4f, 0.5f);
		}
	}
	
	// Re-do UV's on a segment to match the length of the new segment position on the line
	private void SetUVsOnSegment(int lineIndex, int segmentIndex, float startX, float endX)
	{
		vectorLine.dirty 				= true;
		// Index is segment times 2, matching the two points per segment from Initialise.
		vectorLine.uvs[(segmentIndex*2)+0] =  new Vector2(startX, 0);
		vectorLine.uvs[(segmentIndex*2)+1] = new Vector2(endX, 0);
	}
	
	// Set a segments colour depending on the distance of the tracer from the camera
	private void SetColoursOnLine( int lineIndex )
	{
		// Only the first five gradients are used, picked by bullet type modulo 5.
		SineColorGradient sineGradient 				= TracerManager.textureGradients[TracerManager.bulletTypeID%5];
		
		Vector3 delta							= Vector3.zero;
		if ( startAnchor[lineIndex] != null ){
			delta								= Camera.main.transform.position - startAnchor[lineIndex].transform.position;
		}
		// Squared distance over 900, so 30 m gives t = 1 and 15 m gives 0.25; with no anchor, t is
		// 0.
		float t									= delta.sqrMagnitude / ( 30 * 30 );

		vectorLine.colors[0] 					= sineGradient.Evaluate ( t + 0.5f / sineGradient.colorOffset );
		vectorLine.colors[1] 					= sineGradient.Evaluate ( t - 0.4f / sineGradient.colorOffset );

		// Doubles both colours, letting channels go past 1 for a brighter line.
		vectorLine.colors[0]					*= 2f;
		vectorLine.colors[1]					*= 2f;

		for(int segmentIndex = 0; segmentIndex < tracerSegments; segmentIndex++) {
			if(segmentIndex == 0)		SetColoursOnSegment(lineIndex, segmentIndex, 0);
			else SetColoursOnSegment(lineIndex, segmentIndex,  0.5f);
		}
	}
	
	// Set the colour of an individual segment in the line. t is a value between 0 and 1 inclusive [not to be confused with tracer t]
	private void SetColoursOnSegment(int lineIndex, int segmentIndex, float t)
	{
		// Every segment copies the first two colours, so the t argument changes nothing.
		vectorLine.colors[(segmentIndex*2)+0]				= vectorLine.colors[0];
		vectorLine.colors[(segmentIndex*2)+1]				= vectorLine.colors[1];
	}
	
	// Release the tracer once its lifetime has been exceeded
	private void DiscardTracer( int index )
	{
		//If lifetime has exceeded the lifetime of the tracer then release tracer
		if(tracerFadeT[index] > tracerLifeTime) {
			// Frees the slot only after scroll plus fade time has passed.
			TracerManager.DiscardTracer(index, vectorLine);
		}
	}
	
	private void UpdateTracer( int lineIndex )
	{
	}
	
	void Update()
	{
	}
}
