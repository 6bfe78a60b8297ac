// Stand-in for an outside MD5 library: its class is only the type of a field.
namespace MD5
{
	public class MD5
	{
	}
}
