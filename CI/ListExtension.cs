using System.Collections.Generic;

namespace CI
{
	/// <summary>
	/// Helpers on lists held through <see cref="IList{T}"/>.
	/// </summary>
	public static class ListExtension
	{
		/// <summary>Appends the items to the end of the list, in their order.</summary>
		public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
		{
			if (list is List<T> concrete)
			{
				concrete.AddRange(items);
				return;
			}

			foreach (T item in items)
			{
				list.Add(item);
			}
		}
	}
}
