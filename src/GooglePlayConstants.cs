/// <summary>
/// Plain class of static settings for a Google Play Android build: a public key field, bundle
/// identifier, apk file name, product name, build folder, version name and integer version code.
/// </summary>
public class GooglePlayConstants
{
	/// <summary>
	/// Static but not const, so it can be assigned at runtime; it starts null.
	/// </summary>
	public static string GooglePlayPublicKey=null;

	public const string GooglePlayBundleIdentifierFull = "com.miteza.asmajormayhem";

	public const string GooglePlayFullBuildName = "MajorMayhemFull.apk";

	public const string GooglePlayFullProductName = "Mayhem";

	public const string GooglePlayBuildFolder = "AndroidBuilds";

	public const string GooglePlayVersionFull = "1.1.1";

	/// <summary>
	/// Android's versionCode is an integer that must increase with each uploaded build, unlike the
	/// display version string above it.
	/// </summary>
	public const int versionCode = 5;
}
