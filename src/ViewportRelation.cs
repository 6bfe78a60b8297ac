/// <summary>
/// Two values with UI first, so a field left at its default reads UI.
/// </summary>
public enum ViewportRelation
{
	UI,
	Local
}
