using System.Collections;

namespace PrideZa.DataModel.Internal;

/// <summary>
/// A read-only list over an array it takes as given, without copying.
/// </summary>
internal sealed class ReadOnlyArray<T> : IReadOnlyList<T>
{
    private readonly T[] _items;

    public ReadOnlyArray(T[] items)
    {
        _items = items;
    }

    public T this[int index] => _items[index];

    public int Count => _items.Length;

    public IEnumerator<T> GetEnumerator() => ((IEnumerable<T>)_items).GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
}
