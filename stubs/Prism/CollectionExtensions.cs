// Stand-in for Prism.Core's CollectionExtensions (not served here), which adds AddRange to collections in
// the System.Collections.ObjectModel namespace.
using System.Collections.Generic;

namespace System.Collections.ObjectModel
{
	public static class CollectionExtensions
	{
		/// <summary>Adds the items to the end of the collection, in their order (each raises its own change).</summary>
		public static Collection<T> AddRange<T>(this Collection<T> collection, IEnumerable<T> items)
		{
			if (items == null)
				throw new ArgumentNullException(nameof(items));
			foreach (T item in items)
				collection.Add(item);
			return collection;
		}
	}
}
