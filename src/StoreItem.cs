/// <summary>
/// An empty base class; StoreItemSpin derives from it.
/// </summary>
public class StoreItem
{
}
