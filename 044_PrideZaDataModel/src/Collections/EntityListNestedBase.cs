/*
 * Holds the list's items in a persistent vector and exposes count, bounds-checked indexing,
 * enumeration and forward search over them. The derived type supplies Create, which every other
 * part of the class uses to wrap a new vector in a new TSelf. The instance never changes after
 * construction, so the same vector can be shared by several lists.
 */
using System.Collections;
using System.Collections.Immutable;
using PrideZa.DataModel.Internal;
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel.Collections;

/// <summary>Immutable entity-list collection: an <c>RrbVector&lt;TItem&gt;</c> backed by persistent structural sharing.
/// Value equality is content-based; every "mutation" returns a new <typeparamref name="TSelf"/> instance that shares
/// unmodified subtrees with this one by reference (see <see cref="RrbVector{T}"/>).</summary>
public abstract partial class EntityListNestedBase<TItem, TSelf> : IImmutableList<TItem>, IEntityCollectionInternal
    where TItem : class
    where TSelf : EntityListNestedBase<TItem, TSelf>
{
    /// <summary>Underlying persistent vector. Backs O(log₃₂ n) indexed access, structural sharing across
    /// derived instances, and O(n) value equality.</summary>
    protected readonly RrbVector<TItem> _items;

    /// <summary>
    /// Cached result of attaching with a null accessor. It is filled lazily by the entity traversal
    /// code and compared against in IsStoredAs.
    /// </summary>
    private TSelf? _storedForm;

    /// <summary>Concrete type must implement this factory. Returns a new instance with the supplied vector
    /// and reset of per-instance cache state.</summary>
    protected abstract TSelf Create(RrbVector<TItem> items);

    protected EntityListNestedBase(RrbVector<TItem> items)
    {
        _items = items;
    }

    public int Count => _items.Count;

    /// <summary>
    /// Casting to uint turns a negative index into a very large value, so one comparison rejects
    /// both negatives and indexes at or past Count; for example, -1 becomes 4294967295.
    /// </summary>
    public TItem this[int index]
    {
        get
        {
            if ((uint)index >= (uint)_items.Count)
                ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
            return _items[index];
        }
    }

    public IEnumerator<TItem> GetEnumerator() => _items.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// Scans forward over the half-open range [index, index + count) and returns the first match,
    /// or -1 when nothing matches. For example, index 2 and count 3 on five items checks positions
    /// 2, 3 and 4. An index equal to Count with count 0 passes both checks and returns -1. A null
    /// comparer falls back to the default comparer for TItem.
    /// </summary>
    public int IndexOf(TItem item, int index, int count, IEqualityComparer<TItem>? equalityComparer)
    {
        if ((uint)index > (uint)_items.Count)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(index));
        if (count < 0 || index + count > _items.Count)
            ThrowHelpers.ThrowArgumentOutOfRange(nameof(count));

        equalityComparer ??= EqualityComparer<TItem>.Default;
        int end = index + count;
        for (int i = index; i < end; i++)
        {
            if (equalityComparer.Equals(_items[i], item))
                return i;
        }
        return -1;
    }
}
