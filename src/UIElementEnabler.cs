/// <summary>
/// Declares no members, so it carries no state and does no work.
/// </summary>
public class UIElementEnabler
{
}
