/*
 * Implements the IImmutableList edits by building a new vector and wrapping it through Create, so
 * the current list is left untouched. Several operations return this same instance when nothing
 * would change. Multi-item edits are composed from single-item ones, and each step produces an
 * intermediate list.
 */
using System.Collections.Immutable;
using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel.Collections;

/// <summary>Immutable list mutation contract — mutations return the concrete TSelf type.</summary>
public abstract partial class EntityListNestedBase<TItem, TSelf>
    where TItem : class
    where TSelf : EntityListNestedBase<TItem, TSelf>
{
    /// <summary>Helper used by generic internal paths (Entity traversal, attach, etc.) to construct a new list of the
    /// concrete <typeparamref name="TSelf"/> type from a freshly built vector without knowing the type statically.</summary>
    internal TSelf CreateFromVector(RrbVector<TItem> items) => Create(items);

    /// <summary>Internal accessor for persistence layers: returns the wrapped vector. Do not store the reference;
    /// the list itself is the immutable abstraction over its underlying vector.</summary>
    internal RrbVector<TItem> GetVector() => _items;

    /// <summary>
    /// Always returns a new instance, even though only one item is appended.
    /// </summary>
    public TSelf Add(TItem value) => Create(_items.Append(value));

    public TSelf AddRange(IEnumerable<TItem> items)
    {
        var builder = _items.ToBuilder();
        int countBefore = builder.Count;
        builder.AppendMany(items);
        // When the input sequence is empty the count does not change, so the existing instance is
        // returned and no new list is created.
        if (builder.Count == countBefore)
            return (TSelf)this;
        return Create(builder.Create());
    }

    /// <summary>
    /// A new list is created even when this list is already empty.
    /// </summary>
    public TSelf Clear() => Create(RrbVector<TItem>.Empty);

    public TSelf Insert(int index, TItem element)
    {
        if ((uint)index > (uint)_items.Count)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
        return Create(_items.Insert(index, element));
    }

    /// <summary>
    /// Inserts the items in sequence order at consecutive positions starting at index, so they keep
    /// their order. An out-of-range index throws only when the first insert runs, which means an
    /// empty sequence returns this unchanged without checking the index.
    /// </summary>
    public TSelf InsertRange(int index, IEnumerable<TItem> items)
    {
        TSelf result = (TSelf)this;
        int cursor = index;
        foreach (TItem item in items)
        {
            result = result.Insert(cursor++, item);
        }
        return result;
    }

    /// <summary>
    /// Here index is the end of the range, and the scan runs backward from index down to
    /// index - count + 1. For example, index 3 and count 3 checks positions 3, 2 and then 1. An empty list
    /// returns -1 before any argument checks.
    /// </summary>
    public int LastIndexOf(TItem item, int index, int count, IEqualityComparer<TItem>? equalityComparer)
    {
        if (_items.Count == 0)
            return -1;
        if ((uint)index >= (uint)_items.Count)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
        int start = index - count + 1;
        if (count < 0 || start < 0)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(count));

        equalityComparer ??= EqualityComparer<TItem>.Default;
        for (int i = index; i >= start; i--)
        {
            if (equalityComparer.Equals(_items[i], item))
                return i;
        }
        return -1;
    }

    public TSelf Remove(TItem value, IEqualityComparer<TItem>? equalityComparer)
    {
        // Removes only the first match. When nothing matches, the same instance is returned.
        int index = IndexOf(value, 0, _items.Count, equalityComparer);
        return index >= 0 ? RemoveAt(index) : (TSelf)this;
    }

    public TSelf RemoveAll(Predicate<TItem> match)
    {
        TSelf result = (TSelf)this;
        // Iterating from the end means that removing position i does not shift any positions that
        // are still to be visited.
        for (int i = result.Count - 1; i >= 0; i--)
        {
            if (match(result._items[i]))
                result = result.RemoveAt(i);
        }
        return result;
    }

    public TSelf RemoveAt(int index)
    {
        if ((uint)index >= (uint)_items.Count)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
        return Create(_items.RemoveAt(index));
    }

    public TSelf RemoveRange(int index, int count)
    {
        // For example, index 2 and count 3 on seven items keeps positions 0 and 1 and positions 5
        // and 6, giving a list of four items.
        if ((uint)index > (uint)_items.Count)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
        if (count < 0 || index + count > _items.Count)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(count));
        if (count == 0)
            return (TSelf)this;
        // Split into [0, index) and [index + count, end), then concat.
        RrbVector<TItem> begin = _items.Split(index).Item1;
        RrbVector<TItem> end = _items.Split(index + count).Item2;
        return Create(begin.Concat(end));
    }

    /// <summary>
    /// Each input item removes at most one occurrence, its first match. Repeating a value in the
    /// input therefore removes that many occurrences.
    /// </summary>
    public TSelf RemoveRange(IEnumerable<TItem> items, IEqualityComparer<TItem>? equalityComparer)
    {
        TSelf result = (TSelf)this;
        foreach (TItem item in items)
        {
            result = result.Remove(item, equalityComparer);
        }
        return result;
    }

    public TSelf Replace(TItem oldValue, TItem newValue, IEqualityComparer<TItem>? equalityComparer)
    {
        // Only the first match is replaced. When there is no match, this same instance is
        // returned.
        int index = IndexOf(oldValue, 0, _items.Count, equalityComparer);
        return index >= 0 ? SetItem(index, newValue) : (TSelf)this;
    }

    public TSelf SetItem(int index, TItem value)
    {
        if ((uint)index >= (uint)_items.Count)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
        // A new list is built even when the value at that index is already the same reference.
        var builder = _items.ToBuilder();
        builder[index] = value;
        return Create(builder.Create());
    }
}
