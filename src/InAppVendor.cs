namespace Engine.Vendor
{
	/// <summary>
	/// A store service that the store talks to; InAppVendorStub and InAppVendoriOS implement it.
	/// </summary>
	public interface InAppVendor
	{
	}
}
