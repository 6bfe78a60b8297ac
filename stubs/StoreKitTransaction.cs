// Stand-in for StoreKitTransaction from an outside iOS store plugin (a parameter type only).
public class StoreKitTransaction
{
}
