namespace IxdeTix.util
{
	public static class Random
	{
		private static System.Random random = new System.Random();

		// One of the items, picked at random.
		public static T OneOf<T>( params T[] items )
		{
			return items[ random.Next( items.Length ) ];
		}
	}
}
