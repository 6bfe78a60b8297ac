/// <summary>
/// Serializable blink settings: a speed and the transparancy that Blinker reads.
/// </summary>
[System.Serializable]
public class BlinkerParameters
{
	public float speed;
	public float transparancy;
}
