using System.Collections;

namespace PrideZa.Geometry;

/// <summary>A read-only copy of a sequence, checked on creation to hold no null item.</summary>
public sealed class CheckArray<T> : IReadOnlyList<T>
	where T : class
{
	private readonly T[] _items;

	public CheckArray(IEnumerable<T> items)
	{
		ArgumentNullException.ThrowIfNull(items);
		_items = items.ToArray();
		if (Array.IndexOf(_items, null) >= 0)
			throw new ArgumentException("An item is null.", nameof(items));
	}

	public T this[int index] => _items[index];

	public int Count => _items.Length;

	public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)_items).GetEnumerator();

	IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
}
