/// <summary>
/// Declares no members, so it holds no state and does no work.
/// </summary>
public class Wallet
{
}
