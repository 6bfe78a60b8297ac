/// <summary>
/// Serializable store data bundling the armour and rocket persistent data.
/// </summary>
[System.Serializable]
public class StorePersistentData
{
	public ArmourPersistentData armourPersistentData;
	public RocketPersistentData rocketPersistentData;
}
