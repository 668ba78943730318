using System.Collections.Generic;

namespace CI.Common
{
	/// <summary>
	/// Helpers on collections.
	/// </summary>
	public static class CollectionExtensions
	{
		/// <summary>The number of items of the collection.</summary>
		public static int Length<T>(this ICollection<T> collection) => collection.Count;
	}
}
