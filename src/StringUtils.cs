/*
 * Converts between comma-separated text and string lists; splitting drops empty items, so "a,,b,"
 * gives a and b, and joining puts commas back without spaces.
 */
using System.Collections.Generic;

public class StringUtils
{
	public class CommaSeparatedSplitMethod
	{
		public enum SplitMethod
		{
			String
		}
	}

	public static List<string> CommaSeparatedValuesToList( string csv, CommaSeparatedSplitMethod.SplitMethod method )
	{
		return new List<string>( csv.Split( new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries ) );
	}

	public static string ListToCommaSeparatedValues( List<string> list, CommaSeparatedSplitMethod.SplitMethod method )
	{
		return string.Join( ",", list );
	}
}
