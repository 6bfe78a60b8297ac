/*
 * Holds fixed settings for the Amazon Android build: bundle identifier, version name and code, app
 * ID, output file and folder, product name and store page address.
 */
using UnityEngine;

public class AmazonConstants 
{
	public const string amazonBundleIdentifierFull = "com.example.asmajormayhem";
	public const string amazonBuildFolder = "AmazonBuilds";
	public const string amazonVersionFull = "1.1.1";
	public const string amazonAppID = "YOUR_AMAZON_APP_ID";
	public const int versionCode = 3;
	public const string amazonFullBuildName = "MajorMayhemFull.apk";
	public const string amazonFullProductName = "Mayhem";
	public const string storePageURL = "http://www.amazon.com/gp/mas/dl/android?p=com.example.asmajormayhem/";
	
	public static string AmazonPublicKey = null;
}
