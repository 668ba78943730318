/*
 * Lets the list take part in entity handling as a container of nested records. Each call is passed
 * down to every item, which is cast to IEntityCollectionInternal, and the list is rebuilt from the
 * results. Items that return the same reference are kept, and the list itself is returned
 * unchanged when no item changes. The file also defines content-based, order-sensitive equality
 * and hashing, and sends the IImmutableList members to the public methods that return TSelf.
 */
using System.Collections.Immutable;
using PrideZa.DataModel.Internal;
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel.Collections;

public abstract partial class EntityListNestedBase<TItem, TSelf>
    where TItem : class
    where TSelf : EntityListNestedBase<TItem, TSelf>
{
    /// <summary>
    /// The list reports no entity keys of its own; entities are found only through its items.
    /// </summary>
    bool IEntityCollectionInternal.HasEntityKeys => false;

    /// <summary>
    /// Because this uses Equals, a collection of a different concrete type never compares equal.
    /// </summary>
    bool IEntityCollectionInternal.ContentEquals(IEntityCollectionInternal other) => Equals(other);

    /// <summary>
    /// Items are cast to IEntityCollectionInternal, so an item that does not implement it throws
    /// InvalidCastException during enumeration. Because this is an iterator, nothing runs until the
    /// result is enumerated.
    /// </summary>
    IEnumerable<(Guid, Entity, bool)> IEntityCollectionInternal.GetEntities()
    {
        foreach (TItem item in _items)
        {
            // Bubble through — children always report as non-storage (their declared property carries the storage flag).
            foreach (var (key, ent, _) in ((IEntityCollectionInternal)item).GetEntities())
            {
                yield return (key, ent, false);
            }
        }
    }

    IEntityCollectionInternal IEntityCollectionInternal.Attach(IEntityAccessor? entityAccessor)
    {
        if (entityAccessor is null)
        {
            // With no accessor, the result is built once and kept in _storedForm; the field is
            // passed by reference so the helper can fill it. With an accessor, the items are
            // attached fresh on every call.
            return StoredForm.GetOrBuild(ref _storedForm, () => AttachItems(null));
        }

        return AttachItems(entityAccessor);
    }

    /// <summary>
    /// Tells whether the given object is this list's stored form, using the cached field that
    /// Attach(null) fills.
    /// </summary>
    bool IEntityCollectionInternal.IsStoredAs(object? stored) => StoredForm.Is(this, _storedForm, stored);

    private TSelf AttachItems(IEntityAccessor? entityAccessor)
    {
        var builder = _items.ToBuilder();
        bool changed = false;
        // The builder is written only at positions where an item returned a different reference.
        // When none did, the builder is discarded and this same instance is returned.
        for (int i = 0; i < _items.Count; i++)
        {
            TItem item = _items[i];
            var attached = (TItem)((IEntityCollectionInternal)item).Attach(entityAccessor);
            if (!ReferenceEquals(attached, item))
            {
                builder[i] = attached;
                changed = true;
            }
        }
        return changed ? Create(builder.Create()) : (TSelf)this;
    }

    /// <summary>
    /// Unlike Attach and WithRemoved, this always builds a new list and replaces every slot, even
    /// when each item maps to itself.
    /// </summary>
    IEntityCollectionInternal IEntityCollectionInternal.MapLocal(IEntityAccessor entityAccessor, Func<Entity, Entity> clone)
    {
        var builder = _items.ToBuilder();
        for (int i = 0; i < _items.Count; i++)
        {
            builder[i] = (TItem)((IEntityCollectionInternal)_items[i]).MapLocal(entityAccessor, clone);
        }
        return Create(builder.Create());
    }

    IEntityCollectionInternal IEntityCollectionInternal.WithRemoved(Guid id)
    {
        // Returns as soon as one item reports a change, so only that item is replaced and later
        // items are not visited. The builder is created only at that point; if no item changes,
        // this same instance is returned.
        for (int i = 0; i < _items.Count; i++)
        {
            TItem item = _items[i];
            var withRemoved = (TItem)((IEntityCollectionInternal)item).WithRemoved(id);
            if (!ReferenceEquals(withRemoved, item))
            {
                var builder = _items.ToBuilder();
                builder[i] = withRemoved;
                return Create(builder.Create());
            }
        }
        return this;
    }

    public override bool Equals(object? obj)
    {
        if (obj is null)
            return false;
        if (ReferenceEquals(this, obj))
            return true;
        // Lists of a different concrete type, or with a different count, are unequal without
        // comparing any items.
        if (obj is not TSelf other || _items.Count != other._items.Count)
            return false;
        for (int i = 0; i < _items.Count; i++)
        {
            // Items are compared by position using their own Equals, so the same items in a
            // different order are not equal.
            if (!_items[i].Equals(other._items[i]))
                return false;
        }
        return true;
    }

    /// <summary>Order-sensitive hash over all items; cost is O(n) because each element is hashed individually.</summary>
    public override int GetHashCode()
    {
        // Items are added in order with HashCode.Add, which uses the default comparer. This
        // matches the positional Equals, so equal lists produce equal hashes.
        var hash = new HashCode();
        foreach (TItem item in _items)
        {
            hash.Add(item);
        }
        return hash.ToHashCode();
    }

    // IImmutableList<TItem> explicit interface implementation.

    IImmutableList<TItem> IImmutableList<TItem>.Add(TItem value) => Add(value);

    /// <summary>
    /// These explicit members only forward to the public methods, which return TSelf, so calls
    /// through the interface behave the same as direct calls.
    /// </summary>
    IImmutableList<TItem> IImmutableList<TItem>.AddRange(IEnumerable<TItem> items) => AddRange(items);

    IImmutableList<TItem> IImmutableList<TItem>.Clear() => Clear();

    int IImmutableList<TItem>.IndexOf(TItem item, int index, int count, IEqualityComparer<TItem>? equalityComparer) => IndexOf(item, index, count, equalityComparer);

    IImmutableList<TItem> IImmutableList<TItem>.Insert(int index, TItem element) => Insert(index, element);

    IImmutableList<TItem> IImmutableList<TItem>.InsertRange(int index, IEnumerable<TItem> items) => InsertRange(index, items);

    int IImmutableList<TItem>.LastIndexOf(TItem item, int index, int count, IEqualityComparer<TItem>? equalityComparer) => LastIndexOf(item, index, count, equalityComparer);

    IImmutableList<TItem> IImmutableList<TItem>.Remove(TItem value, IEqualityComparer<TItem>? equalityComparer) => Remove(value, equalityComparer);

    IImmutableList<TItem> IImmutableList<TItem>.RemoveAll(Predicate<TItem> match) => RemoveAll(match);

    IImmutableList<TItem> IImmutableList<TItem>.RemoveAt(int index) => RemoveAt(index);

    IImmutableList<TItem> IImmutableList<TItem>.RemoveRange(IEnumerable<TItem> items, IEqualityComparer<TItem>? equalityComparer) => RemoveRange(items, equalityComparer);

    IImmutableList<TItem> IImmutableList<TItem>.RemoveRange(int index, int count) => RemoveRange(index, count);

    IImmutableList<TItem> IImmutableList<TItem>.Replace(TItem oldValue, TItem newValue, IEqualityComparer<TItem>? equalityComparer) => Replace(oldValue, newValue, equalityComparer);

    IImmutableList<TItem> IImmutableList<TItem>.SetItem(int index, TItem value) => SetItem(index, value);
}
