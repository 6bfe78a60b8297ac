/*
 * Save escapes each value so a line break inside it can't split its line, then appends the CRC
 * line. LoadCRCWithBackup tries the named file and then its backup. Only a load that passes every
 * check replaces the shared dictionary that the Get methods read, so after a failed load the Get
 * methods still return the earlier values.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Hashing;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Key/value save files under the persistent data path: one "key=value" line each, then a CRC-32
/// of those lines. A load is accepted only when the CRC matches and the owner's end marker is
/// there; the values loaded last are read back with the Get methods.
/// </summary>
public class SaveLoad
{
	public enum LoadResult
	{
		LoadSuccess,
		NoFile,
		Corrupt
	}

	public enum SaveLoadBackupLocations
	{
		NoBackup,
		Backup
	}

	private const string CRC_PREFIX = "CRC=";
	private const string BACKUP_EXTENSION = ".backup";

	private static Dictionary<string, string> loaded = new Dictionary<string, string>();

	private static string PathOf( string fileName )
	{
		return Path.Combine( Application.persistentDataPath, fileName );
	}

	private static uint Crc( string body )
	{
		return Crc32.HashToUInt32( Encoding.UTF8.GetBytes( body ) );
	}

	private static string Escape( string value )
	{
		// Backslashes are doubled before line breaks are escaped, so a real line break becomes \n
		// while a literal backslash-n becomes \\n, and the two stay distinct on load.
		return value.Replace( "\\", "\\\\" ).Replace( "\n", "\\n" );
	}

	private static string Unescape( string value )
	{
		// Each backslash and the character after it are read as a pair: \n gives a line break, and
		// \ before any other character gives that character, so \\n gives backslash then n.
		return Regex.Replace( value, @"\\(.)", match => match.Groups[ 1 ].Value == "n" ? "\n" : match.Groups[ 1 ].Value );
	}

	public static uint Save( KeyValueCollection collection, string fileName, int backupLocations )
	{
		StringBuilder body = new StringBuilder();
		foreach ( KeyValuePair<string, string> pair in collection.pairs ){
			// The CRC is computed over exactly these key=value lines, each ending in a line break.
			body.Append( pair.Key ).Append( '=' ).Append( Escape( pair.Value ) ).Append( '\n' );
		}

		uint crc = Crc( body.ToString() );
		string contents = body + CRC_PREFIX + crc.ToString( CultureInfo.InvariantCulture ) + "\n";

		Directory.CreateDirectory( Application.persistentDataPath );
		File.WriteAllText( PathOf( fileName ), contents );
		// Only the int value of Backup (1) also writes the .backup copy; any other number writes
		// just the main file.
		if ( backupLocations == (int)SaveLoadBackupLocations.Backup ){
			File.WriteAllText( PathOf( fileName + BACKUP_EXTENSION ), contents );
		}
		return crc;
	}

	// The file if it is whole, else its backup
	public static LoadResult LoadCRCWithBackup( string fileName, out ulong crc, string endMarker )
	{
		LoadResult result = Load( PathOf( fileName ), out crc, endMarker );
		// A missing or corrupt main file falls back to the backup when one exists, and the
		// backup's result is returned even if it also fails; with no backup, the main file's
		// NoFile or Corrupt stands.
		if ( result != LoadResult.LoadSuccess && File.Exists( PathOf( fileName + BACKUP_EXTENSION ) ) ){
			result = Load( PathOf( fileName + BACKUP_EXTENSION ), out crc, endMarker );
		}
		return result;
	}

	private static LoadResult Load( string path, out ulong crc, string endMarker )
	{
		// Stays 0 whenever the load does not succeed.
		crc = 0;
		if ( !File.Exists( path ) ){
			return LoadResult.NoFile;
		}

		string contents = File.ReadAllText( path );
		// The CRC line is written last, so the last CRC= is taken, and it must start a line.
		int crcStart = contents.LastIndexOf( CRC_PREFIX );
		uint savedCrc;
		// NumberStyles.None refuses signs, spaces and separators; Trim first removes the final
		// line break.
		if ( crcStart < 0 || ( crcStart > 0 && contents[ crcStart - 1 ] != '\n' ) ||
			!uint.TryParse( contents.Substring( crcStart + CRC_PREFIX.Length ).Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out savedCrc ) ){
			return LoadResult.Corrupt;
		}

		// Everything before the CRC line, including the final line break, which is exactly what
		// Save hashed.
		string body = contents.Substring( 0, crcStart );
		if ( Crc( body ) != savedCrc ){
			return LoadResult.Corrupt;
		}

		Dictionary<string, string> values = new Dictionary<string, string>();
		// Blank lines are skipped, a line with no = or starting with = is ignored, and only the
		// first = splits, so "a=b=c" gives key a and value "b=c".
		foreach ( string line in body.Split( new[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries ) ){
			int split = line.IndexOf( '=' );
			if ( split > 0 ){
				values[ line.Substring( 0, split ) ] = Unescape( line.Substring( split + 1 ) );
			}
		}
		// A file whose CRC matches but that lacks the end marker key is still Corrupt and is not
		// loaded.
		if ( !values.ContainsKey( endMarker ) ){
			return LoadResult.Corrupt;
		}

		loaded = values;
		crc = savedCrc;
		return LoadResult.LoadSuccess;
	}

	public static string GetString( string key, string defaultValue )
	{
		string value;
		return loaded.TryGetValue( key, out value ) ? value : defaultValue;
	}

	public static int GetInt( string key )
	{
		return GetInt( key, 0 );
	}

	public static int GetInt( string key, int defaultValue )
	{
		int value;
		// A missing key gives null, which TryParse rejects, so a missing or non-integer value
		// returns the default: "12" gives 12, "1.5" gives the default.
		return int.TryParse( GetString( key, null ), NumberStyles.Integer, CultureInfo.InvariantCulture, out value ) ? value : defaultValue;
	}

	public static float GetFloat( string key )
	{
		return GetFloat( key, 0.0f );
	}

	public static float GetFloat( string key, float defaultValue )
	{
		float value;
		// Parsed with the invariant culture, matching how KeyValueCollection wrote the value.
		return float.TryParse( GetString( key, null ), NumberStyles.Float, CultureInfo.InvariantCulture, out value ) ? value : defaultValue;
	}

	public static double GetDouble( string key, double defaultValue )
	{
		double value;
		return double.TryParse( GetString( key, null ), NumberStyles.Float, CultureInfo.InvariantCulture, out value ) ? value : defaultValue;
	}

	public static void WipeData( string fileName, bool includingBackup )
	{
		File.Delete( PathOf( fileName ) );
		if ( includingBackup ){
			File.Delete( PathOf( fileName + BACKUP_EXTENSION ) );
		}
	}
}
