/// <summary>
/// An enum with no named members; its default value is zero.
/// </summary>
public enum GameModes
{
}
