/*
 * Holds compile-time strings for Steam builds. ReviewApp opens the Greenlight address from here
 * when rating in a STEAM_GREENLIGHT build.
 */
using UnityEngine;

public class SteamConstants
{
	public const string steamVersion                = "1.0.0";
	public const string steamGreenlightVersion      = "1.0.0";
	public const string greenlightSteamURL			= "http://steamcommunity.com/sharedfiles/filedetails/?id=92569681";

}
