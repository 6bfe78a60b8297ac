/// <summary>
/// Serializable config for one level: map and level numbers and a nameID.
/// </summary>
[System.Serializable]
public class ConfigLevelData
{
	public int map;
	public int level;
	public string nameID;
}
