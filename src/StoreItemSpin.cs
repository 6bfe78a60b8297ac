/// <summary>
/// A spin of the reward roulette, bought in the store or given at launch.
/// </summary>
public class StoreItemSpin : StoreItem
{
	public enum SpinSource
	{
		ApplicationLaunch,
		Store
	}

	public SpinSource source;
}
