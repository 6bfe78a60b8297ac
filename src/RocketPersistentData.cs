/// <summary>
/// Serializable rocket data: for each level, a crazyness range and two flags, plus
/// flightCrazynessLevel.
/// </summary>
[System.Serializable]
public class RocketPersistentData
{
	[System.Serializable]
	public class FlightCrazynessLevel
	{
		public float maxFlightCrazyness;
		public float minFlightCrazyness;
		public bool seekable;
		public bool predictPositionOnShoot;
	}

	public FlightCrazynessLevel[] flightCrazyness;
	public int flightCrazynessLevel;
}
