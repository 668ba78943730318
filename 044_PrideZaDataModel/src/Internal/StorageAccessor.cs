namespace PrideZa.DataModel.Internal;

/// <summary>
/// Resolves entity ids against a <see cref="Storage"/>. Entities it hands out are attached to it, so
/// their own references resolve against the same storage.
/// </summary>
internal sealed class StorageAccessor : IEntityAccessor
{
    private readonly Storage _storage;

    public StorageAccessor(Storage storage)
    {
        _storage = storage;
    }

    public T? GetById<T>(Guid id) where T : Entity
    {
        // An id holding another type resolves to nothing, as an unknown id does.
        return _storage.Data.TryGetValue(id, out Entity? entity) && entity is T
            ? (T)entity.Attach(this)
            : null;
    }

    public Entity? GetById(Guid id)
    {
        return _storage.Data.TryGetValue(id, out Entity? entity) ? entity.Attach(this) : null;
    }

    public bool Contains(Guid id) => _storage.Data.TryGetValue(id, out _);

    /// <summary>
    /// A read-only storage cannot change, so it is its own snapshot; any other is forked read-only,
    /// so later writes to it do not show through the snapshot.
    /// </summary>
    public IEntityAccessor GetSnapshot()
        => _storage.IsReadOnly ? this : new StorageAccessor(_storage.Fork(asReadOnly: true));

    public (Guid, Type)? GetOwner(Guid id)
    {
        return _storage.TryGetAggregateParent(id, out Guid parent) && _storage.Data.TryGetValue(parent, out Entity? owner)
            ? (parent, owner.GetType())
            : null;
    }

    public IEnumerable<(Guid, Type)> GetReferrers(Guid id)
    {
        foreach (KeyValuePair<Guid, RelationData> referrer in _storage.ReferencedBy.Get(id))
        {
            if (_storage.Data.TryGetValue(referrer.Key, out Entity? entity))
            {
                yield return (referrer.Key, entity.GetType());
            }
        }
    }

    public bool Holds(Guid referrer, string slot, Guid id)
    {
        if (!_storage.Data.TryGetValue(referrer, out Entity? entity))
        {
            return false;
        }

        foreach (EntityPropertyDescriptor property in entity.Descriptor.Properties)
        {
            if (property.Name != slot)
            {
                continue;
            }

            return property.PropertyType switch
            {
                EntityPropertyType.Entity => entity.GetCrate(property.Index).Id == id,
                EntityPropertyType.EntityCollection =>
                    property.GetEntityCollection(entity)?.GetEntities().Any(entry => entry.Id == id) == true,
                _ => false,
            };
        }

        return false;
    }
}
