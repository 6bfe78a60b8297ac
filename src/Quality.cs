/// <summary>
/// Three quality steps, Low, Medium and High, numbered zero to two.
/// </summary>
public enum Quality
{
	Low,
	Medium,
	High
}
