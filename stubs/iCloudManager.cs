// Stand-in for iCloudManager from an outside iCloud plugin: documents are kept in memory, by key.
using System.Collections.Generic;

public class iCloudManager
{
	public class iCloudDocument
	{
		public string key;
		public string contents;
	}

	public static readonly Dictionary<string, iCloudDocument> documents = new Dictionary<string, iCloudDocument>();

	public static List<string> GetListOfCloudDocumentKeys()
	{
		return new List<string>(documents.Keys);
	}
}
