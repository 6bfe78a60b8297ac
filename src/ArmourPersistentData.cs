/// <summary>
/// Serializable armour data: a maximum power for each armour level, plus abilityLevel.
/// </summary>
[System.Serializable]
public class ArmourPersistentData
{
	[System.Serializable]
	public class ArmourLevel
	{
		public float maxPower;
	}

	public ArmourLevel[] armour;
	public int abilityLevel;
}
