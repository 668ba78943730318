using System.Collections;
using System.Collections.Immutable;

namespace PrideZa.DataModel.Collections;

/// <summary>
/// A persistent vector: every edit returns a new vector sharing the unchanged part of this one,
/// which stays as it was. Indexing, edits at any position, slicing and joining all take
/// logarithmic time over a balanced tree.
/// </summary>
public sealed class RrbVector<T> : IReadOnlyList<T>
{
    public static readonly RrbVector<T> Empty = new(ImmutableList<T>.Empty);

    private readonly ImmutableList<T> _items;

    private RrbVector(ImmutableList<T> items)
    {
        _items = items;
    }

    public int Count => _items.Count;

    public T this[int index] => _items[index];

    public RrbVector<T> Append(T item) => new(_items.Add(item));

    public RrbVector<T> Insert(int index, T item) => new(_items.Insert(index, item));

    public RrbVector<T> RemoveAt(int index) => new(_items.RemoveAt(index));

    public RrbVector<T> SetItem(int index, T item) => new(_items.SetItem(index, item));

    /// <summary>The items from <paramref name="from"/> up to, not including, <paramref name="to"/>.</summary>
    public RrbVector<T> Slice(int from, int to)
        => from == 0 && to == _items.Count ? this : new(_items.GetRange(from, to - from));

    /// <summary>This vector's items followed by <paramref name="other"/>'s.</summary>
    public RrbVector<T> Concat(RrbVector<T> other)
    {
        if (other._items.IsEmpty)
        {
            return this;
        }

        return _items.IsEmpty ? other : new(_items.AddRange(other._items));
    }

    /// <summary>The items before <paramref name="index"/>, and the items from it on.</summary>
    public (RrbVector<T>, RrbVector<T>) Split(int index) => (Slice(0, index), Slice(index, _items.Count));

    public static Builder CreateBuilder() => new(ImmutableList.CreateBuilder<T>());

    public Builder ToBuilder() => new(_items.ToBuilder());

    public IEnumerator<T> GetEnumerator() => _items.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// A mutable vector for a batch of edits; <see cref="Create"/> freezes what it holds into a
    /// new vector, sharing what was not edited.
    /// </summary>
    public sealed class Builder
    {
        private readonly ImmutableList<T>.Builder _inner;

        internal Builder(ImmutableList<T>.Builder inner)
        {
            _inner = inner;
        }

        public int Count => _inner.Count;

        public T this[int index]
        {
            get => _inner[index];
            set => _inner[index] = value;
        }

        public void Append(T item) => _inner.Add(item);

        public void AppendMany(IEnumerable<T> items) => _inner.AddRange(items);

        public void Insert(int index, T item) => _inner.Insert(index, item);

        public void RemoveAt(int index) => _inner.RemoveAt(index);

        public RrbVector<T> Create() => new(_inner.ToImmutable());
    }
}
