/*
 * Collects ordered key/value text pairs for SaveLoad.Save; ints are written in the invariant
 * culture, and floats and doubles in round-trip "R" format, so they parse back to the same value.
 */
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Ordered keys and values, written as text, for a save file.
/// </summary>
public class KeyValueCollection
{
	public List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

	public void Add( string key, string value )
	{
		// Duplicate keys are all kept; on load the later line wins.
		pairs.Add( new KeyValuePair<string, string>( key, value ) );
	}

	public void Add( string key, int value )
	{
		Add( key, value.ToString( CultureInfo.InvariantCulture ) );
	}

	public void Add( string key, float value )
	{
		Add( key, value.ToString( "R", CultureInfo.InvariantCulture ) );
	}

	public void Add( string key, double value )
	{
		Add( key, value.ToString( "R", CultureInfo.InvariantCulture ) );
	}
}
