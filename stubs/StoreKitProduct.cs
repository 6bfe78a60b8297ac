// Stand-in for StoreKitProduct from an outside iOS store plugin (a parameter type only).
public class StoreKitProduct
{
}
