using UnityEngine;

/// <summary>
/// Static flags for whether data stripping is on, overall and per target platform.
/// </summary>
public class DataStrippingSettings  
{
	/// <summary>
	/// Read at runtime to tell whether stripping is on.
	/// </summary>
	public static bool dataStrippingEnabled = false;		//Lets us determine at runtime if data stripping is occuring based on settings
	
	public static bool iOSDataStrippingEnabled;
	public static bool androidDataStrippingEnabled;							
	public static bool amazonDataStrippingEnabled;							
	public static bool flashDataStrippingEnabled;
	public static bool webDataStrippingEnabled;							
	public static bool metroDataStrippingEnabled;							
	public static bool wp8DataStrippingEnabled;							
	public static bool standaloneDataStrippingEnabled;		
}
