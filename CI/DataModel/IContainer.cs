using System.Collections.Generic;

namespace CI.DataModel
{
	/// <summary>
	/// The items of one type held in a <see cref="IContainerStorage"/>, keyed by their id.
	/// </summary>
	/// <typeparam name="T">The type of the items; every stored item assignable to it belongs here.</typeparam>
	public interface IContainer<T> : IEnumerable<T>
		where T : class
	{
		/// <summary>The number of items.</summary>
		int Count { get; }

		/// <summary>The items by id, in ascending id order.</summary>
		IDictionary<int, T> GetElements();

		/// <summary>Finds the item with <paramref name="id"/>.</summary>
		bool TryGetValue(int id, out T item);

		/// <summary>Whether the item is held here.</summary>
		bool Contains(T item);

		/// <summary>
		/// Adds an item. An item without an id (0) or with an id already held gets the next free id.
		/// </summary>
		void Add(T item);

		/// <summary>Removes an item; false when it was not held.</summary>
		bool Remove(T item);
	}
}
