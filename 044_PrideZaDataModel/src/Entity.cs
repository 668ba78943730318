using PrideZa.DataModel;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Internal;
using PrideZa.DataModel.Internal.Collections;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Text;

using EntityId = System.Guid;

namespace PrideZa.DataModel;

[DebuggerDisplay("{GetType().Name,nq} {Id}")]
public abstract record Entity : IEquatable<Entity>
{
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal bool IsDirty
    {
        get => _isDirtyBackingField;
        private init => _isDirtyBackingField = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EntityId _idBackingField;

    public EntityId Id
    {
        get => _idBackingField;
        init => _idBackingField = value;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool _isDirtyBackingField;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IEntityCollectionInternal[] _entityCollections;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EntityCrate[] _entityCrates;

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private EntityDescriptor _entityDescription;

    /// <summary>
    /// The storage this entity was read from: its references resolve their ids against it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal IEntityAccessor? EntityAccessor { get; private init; }

    /// <summary>
    /// The shape of this entity: its properties and their slots.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal EntityDescriptor Descriptor => _entityDescription;

    /// <summary>
    /// A new entity gets a fresh id and is dirty and unattached. Reference slots start as default
    /// crates and collection slots as null, so the collection getters throw until a setter has run.
    /// </summary>
    protected Entity()
    {
        Id = Guid.NewGuid();
        IsDirty = true;

        _entityDescription = PropertyDescriptionCache.Get(GetType());
        EntityAccessor = null;

        int entityCount = _entityDescription.EntityCount;
        // Types without reference or collection properties get an empty array instead of a new
        // allocation.
        _entityCrates = entityCount == 0 ? [] : new EntityCrate[entityCount];

        int collectionCount = _entityDescription.CollectionCount;
        _entityCollections = collectionCount == 0 ? [] : new IEntityCollectionInternal[collectionCount];
    }

    protected Entity(EntityId id)
        : this()
    {
        // Overwrites the random id drawn by the parameterless constructor.
        Id = id;
        IsDirty = true;
    }

    /// <summary>
    /// Runs for every with expression, so Attach, ToWritableCopy, WithId and the deep clones all
    /// pass through here. It does not chain to the parameterless constructor, so no new id is
    /// drawn.
    /// </summary>
    protected Entity(Entity other)
    {
        Id = other.Id;

        // A copy of the same type shares the original's descriptor.
        var otherType = other.GetType();
        Type type = GetType();
        var sameShape = otherType == type;
        _entityDescription = sameShape ? other._entityDescription : PropertyDescriptionCache.Get(type);

        // The copy reads through a snapshot of the original's accessor.
        EntityAccessor = other.EntityAccessor?.GetSnapshot();

        IsDirty = true;

        int entityCount = _entityDescription.EntityCount;
        _entityCrates = entityCount == 0 ? [] : new EntityCrate[entityCount];
        // Crates are structs and are copied by value. The copy keeps any entity already resolved,
        // but a later resolution in either entity does not show in the other.
        CopySlots(_entityCrates, other._entityCrates);

        int collectionCount = _entityDescription.CollectionCount;

        if (collectionCount == 0)
        {
            _entityCollections = [];
            return;
        }

        _entityCollections = new IEntityCollectionInternal[collectionCount];

        // An unattached copy shares the original's collections; an attached one attaches them
        // to its own accessor.
        if (EntityAccessor == null)
        {
            CopySlots(_entityCollections, other._entityCollections);
        }
        else
        {
            CopyLists(_entityCollections, other._entityCollections, EntityAccessor);
        }
    }

    /// <summary>
    /// Resolves the referenced entity against the <see cref="EntityAccessor"/> this entity was
    /// read from; throws when there is none.
    /// </summary>
    protected T GetRef<T>([CallerMemberName] string propertyName = "")
            where T : Entity
    {
        // The slot is found by the calling property's name, supplied by CallerMemberName. A name
        // the descriptor does not know throws.
        if (!_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        // Fetch is called on the array element itself, so a resolved entity is remembered for
        // later reads. Fetch throws when the id cannot be resolved or there is no accessor.
        T? result = _entityCrates[index].Fetch<T>(EntityAccessor);

        // Null reaches here only from an unset reference.
        if (result == null)
        {
            throw new InvalidOperationException(
                    $"Referenced entity '{propertyName}' with id '{_entityCrates[index].Id}' not found.");
        }

        return result;
    }

    protected T? GetRefNullable<T>([CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (!_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        return _entityCrates[index].Fetch<T>(EntityAccessor);
    }

    protected void SetRef<T>(T? value, [CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (!_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        if (value == null)
        {
            // A default crate holds null rather than the unresolved marker, so it reads as
            // resolved to nothing and never consults an accessor.
            _entityCrates[index] = default;
        }
        else
        {
            // The assigned entity is held in the crate, so it can be read back without an
            // accessor.
            _entityCrates[index] = new EntityCrate(value);
        }
    }

    protected EntityList<T> GetRefList<T>([CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (!_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        // An unset slot is null: the cast passes it through and the ?? throws. A collection of a
        // different shape fails the cast instead.
        return (EntityList<T>)_entityCollections[index]
            ?? throw new InvalidOperationException($"Collection property '{propertyName}' has not been initialised");
    }

    protected void SetRefList<T>(EntityList<T>? value, [CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            _entityCollections[index] = value;
        }
    }

    protected EntityList2D<T> GetRefList2D<T>([CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (!_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        return (EntityList2D<T>)_entityCollections[index]
            ?? throw new InvalidOperationException($"Collection property '{propertyName}' has not been initialised");
    }

    protected void SetRefList2D<T>(EntityList2D<T>? value, [CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            _entityCollections[index] = value;
        }
    }

    protected EntityList3D<T> GetRefList3D<T>([CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (!_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        return (EntityList3D<T>)_entityCollections[index]
            ?? throw new InvalidOperationException($"Collection property '{propertyName}' has not been initialised");
    }

    protected void SetRefList3D<T>(EntityList3D<T>? value, [CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            _entityCollections[index] = value;
        }
    }

    protected EntityList4D<T> GetRefList4D<T>([CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (!_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        return (EntityList4D<T>)_entityCollections[index]
            ?? throw new InvalidOperationException($"Collection property '{propertyName}' has not been initialised");
    }

    protected void SetRefList4D<T>(EntityList4D<T>? value, [CallerMemberName] string propertyName = "")
            where T : Entity
    {
        if (_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            _entityCollections[index] = value;
        }
    }

    protected EntityDictionary<TKey, TValue> GetRefDictionary<TKey, TValue>(
        [CallerMemberName] string propertyName = "")
            where TValue : Entity
    {
        if (!_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        return (EntityDictionary<TKey, TValue>)_entityCollections[index]
            ?? throw new InvalidOperationException($"Collection property '{propertyName}' has not been initialised");
    }

    protected void SetRefDictionary<TKey, TValue>(
        EntityDictionary<TKey, TValue>? value,
        [CallerMemberName] string propertyName = "")
            where TValue : Entity
    {
        if (_entityDescription.PropertyIndices.TryGetValue(propertyName, out int index))
        {
            _entityCollections[index] = value;
        }
    }

    /// <summary>
    /// A copy of this entity attached to an entity accessor and marked as unchanged. Its crates
    /// and collections are attached to the same accessor.
    /// </summary>
    internal Entity Attach(IEntityAccessor entityAccessor)
    {
        // The with expression runs the copy constructor first, which attaches the collections to a
        // snapshot of the old accessor. The crates and collections are then redone below against
        // the new accessor.
        var attached = this with
        {
            EntityAccessor = entityAccessor,
            IsDirty = false,
        };

        // Writes into the copy's own crate array, allocated by the copy constructor, so this
        // entity is left unchanged.
        for (int i = 0; i < _entityCrates.Length; i++)
        {
            attached._entityCrates[i] = _entityCrates[i].ToAttached(entityAccessor);
        }

        CopyLists(attached._entityCollections, _entityCollections, entityAccessor);

        return attached;
    }

    /// <summary>
    /// References compare by id only, not by the entities they resolve to, and collections compare
    /// by their own Equals. Dirtiness and the accessor take no part.
    /// </summary>
    public virtual bool Equals(Entity? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        if (Id != other.Id)
        {
            return false;
        }

        for (int i = 0; i < _entityCrates.Length; i++)
        {
            if (!_entityCrates[i].Equals(other._entityCrates[i], EntityAccessor))
            {
                return false;
            }
        }

        for (int i = 0; i < _entityCollections.Length; i++)
        {
            var thisList = _entityCollections[i];
            var otherList = other._entityCollections[i];

            if (thisList is null && otherList is not null)
            {
                return false;
            }

            if (thisList is not null)
            {
                if (otherList is null)
                {
                    return false;
                }

                if (!thisList.Equals(otherList))
                {
                    return false;
                }
            }
        }

        return true;
    }

    public override int GetHashCode()
    {
        // The id alone, which entities equal under Equals always share.
        return Id.GetHashCode();
    }

    /// <summary>
    /// The ids of the entities referenced by this entity's reference properties.
    /// </summary>
    internal IEnumerable<EntityId> GetReferencedIds()
    {
        foreach (EntityCrate crate in _entityCrates)
        {
            EntityId id = crate.Id;

            // Crates without an id, that is unset references, yield nothing.
            if (id != Guid.Empty)
            {
                yield return id;
            }
        }
    }

    /// <summary>The crate under a reference slot.</summary>
    internal EntityCrate GetCrate(int propertyIndex) => _entityCrates[propertyIndex];

    /// <summary>
    /// An entity of the given kind, created by the serializer with the id it is named by, and
    /// marked as changed. None of its values are set.
    /// </summary>
    internal static Entity CreateForRestore(Type type, EntityId id)
    {
        // No constructor runs, so no id is drawn and no accessor is set. Every field the
        // constructors would set has to be set below by hand.
        var entity = (Entity)RuntimeHelpers.GetUninitializedObject(type);

        // Set up without running the constructor, so the properties' accessors still find their
        // slots to read and write through.
        EntityDescriptor description = PropertyDescriptionCache.Get(type);
        entity._entityDescription = description;
        // Backing fields are written directly, since init accessors can only run in an object
        // initializer or a with expression.
        entity._idBackingField = id;
        entity._isDirtyBackingField = true;

        int entityCount = description.EntityCount;
        entity._entityCrates = entityCount == 0 ? [] : new EntityCrate[entityCount];

        int collectionCount = description.CollectionCount;
        entity._entityCollections = collectionCount == 0 ? [] : new IEntityCollectionInternal[collectionCount];

        return entity;
    }

    /// <summary>
    /// Stores the reference at a slot, as the serializer restores its placeholder. An empty id
    /// means no reference at all. Only valid on an entity created for restore, which has not
    /// been attached to anything.
    /// </summary>
    internal void RestoreCrate(int index, EntityId id, Type type)
    {
        // The crate holds only the id and the kind, unresolved, so it is fetched later against
        // whatever accessor the entity is attached to.
        _entityCrates[index] = new EntityCrate(id, type);
    }

    /// <summary>
    /// Stores the collection behind a collection property, as the serializer restores it. Only
    /// valid on an entity created for restore.
    /// </summary>
    internal void RestoreCollection(int index, IEntityCollectionInternal collection)
    {
        _entityCollections[index] = collection;
    }

    /// <summary>
    /// The collection behind a collection property.
    /// </summary>
    internal IEntityCollectionInternal GetCollection(int collectionIndex) => _entityCollections[collectionIndex];

    /// <summary>
    /// A copy of this entity marked as changed.
    /// </summary>
    internal Entity ToWritableCopy()
    {
        // The copy gets its own crate and collection arrays, so writing into its slots leaves this
        // entity untouched.
        return this with { IsDirty = true };
    }

    /// <summary>
    /// A copy of this entity as the storage keeps it: unattached and unchanged, each reference held
    /// by its id and kind alone, and each collection slot as <paramref name="storedCollection"/>
    /// gives it.
    /// </summary>
    internal Entity ToStored(Func<int, IEntityCollectionInternal?, IEntityCollectionInternal?> storedCollection)
    {
        Entity stored = this with { EntityAccessor = null, IsDirty = false };

        for (int i = 0; i < stored._entityCrates.Length; i++)
        {
            EntityCrate crate = _entityCrates[i];
            stored._entityCrates[i] = crate.IsNull ? default : new EntityCrate(crate.Id, crate.Type);
        }

        for (int i = 0; i < stored._entityCollections.Length; i++)
        {
            stored._entityCollections[i] = storedCollection(i, _entityCollections[i]);
        }

        return stored;
    }

    /// <summary>
    /// Writes a property value into this entity in place. The value's property must belong to
    /// this entity's type.
    /// </summary>
    internal void Write(in PropertyValue value)
    {
        EntityPropertyDescriptor[] properties = _entityDescription.Properties;
        int slot = value.Property.Slot;

        // The declaration this slot names must be the property the caller attached the value to:
        // the slot identifies position, the name checks it is the same declaration.
        if ((uint)slot >= (uint)properties.Length || properties[slot].Name != value.Property.Name)
        {
            throw new ArgumentException(
                $"Property '{value.Property.Name}' does not belong to '{GetType().Name}'.", nameof(value));
        }

        // Slot indexes the property list. Index indexes the crate array or the collection array,
        // depending on the property's kind.
        EntityPropertyDescriptor property = properties[slot];

        switch (property.PropertyType)
        {
            case EntityPropertyType.Entity:
                _entityCrates[property.Index] = value.Reference;
                return;
            case EntityPropertyType.EntityCollection:
                _entityCollections[property.Index] = value.Collection;
                return;
            default:
                property.SetScalar(this, value.Scalar);
                return;
        }
    }

    /// <summary>
    /// A copy of this entity, marked as changed, with every loose reference and every loose or
    /// entity-keyed collection entry which named the removed entity dropped.
    /// </summary>
    internal Entity NullLooseReference(EntityId removedId, out bool droppedKeyedEntry)
    {
        // Changes go into the copy's own arrays; this entity is left as it was.
        Entity result = this with { IsDirty = true };
        droppedKeyedEntry = false;

        for (int i = 0; i < _entityDescription.Properties.Length; i++)
        {
            EntityPropertyDescriptor p = _entityDescription.Properties[i];
            bool loose = p.RelationFlags.HasFlag(RelationFlags.Loose);

            if (p.PropertyType == EntityPropertyType.Entity)
            {
                // A loose entity reference which named the removed entity is nulled out.
                if (loose && result._entityCrates[p.Index].Id == removedId)
                {
                    result._entityCrates[p.Index] = default;
                }

                continue;
            }

            if (p.PropertyType != EntityPropertyType.EntityCollection)
            {
                continue;
            }

            IEntityCollectionInternal? entityList = result._entityCollections[p.Index];

            if (entityList == null)
            {
                continue;
            }

            // Only loose collections and entity-keyed ones are cleaned of the removed entity.
            if (!loose && !entityList.HasEntityKeys)
            {
                continue;
            }

            bool contains = false;

            // Scanned first so that a collection without the removed entity keeps its instance.
            foreach ((EntityId key, _, _) in entityList.GetEntities())
            {
                if (key == removedId)
                {
                    contains = true;
                    break;
                }
            }

            if (!contains)
            {
                continue;
            }

            result._entityCollections[p.Index] = entityList.WithRemoved(removedId);

            // Set only for entity-keyed collections: a loose collection losing an entry does not
            // set it.
            droppedKeyedEntry |= entityList.HasEntityKeys;
        }

        return result;
    }

    /// <summary>
    /// A copy of this entity with all its aggregates fully cloned: every aggregate is replaced by
    /// a deep clone, recursively. Loose references are kept as-is, they still point at the
    /// original entity.
    /// </summary>
    /// <remarks>
    /// The unqualified overload remaps no ids.
    /// </remarks>
    public Entity DeepCloneAggregates()
    {
        return DeepCloneAggregates(null, null);
    }

    /// <inheritdoc cref="DeepCloneAggregates()"/>
    /// <param name="idRemap">
    /// When it maps a loose reference's id, the copy points at the mapped id instead of at the
    /// original.
    /// </param>
    public Entity DeepCloneAggregates(IReadOnlyDictionary<EntityId, EntityId>? idRemap)
    {
        return DeepCloneAggregates(idRemap, null);
    }

    /// <inheritdoc cref="DeepCloneAggregates(System.Collections.Generic.IReadOnlyDictionary{System.Guid,System.Guid})"/>
    /// <param name="transform">
    /// Applied to every clone on the way out, the result of which is used in its place.
    /// </param>
    public Entity DeepCloneAggregates(
        IReadOnlyDictionary<EntityId, EntityId>? idRemap,
        Func<Entity, Entity>? transform)
    {
        // The clone keeps this entity's own id. idRemap only changes the ids that loose references
        // point at.
        Entity result = this with { IsDirty = true };

        for (int i = 0; i < _entityDescription.Properties.Length; i++)
        {
            EntityPropertyDescriptor p = _entityDescription.Properties[i];

            if (p.PropertyType == EntityPropertyType.Entity)
            {
                EntityCrate crate = _entityCrates[p.Index];

                if (crate.IsNull)
                {
                    continue;
                }

                if (p.RelationFlags.HasFlag(RelationFlags.Aggregate))
                {
                    // An aggregate is replaced by a deep clone of itself.
                    Entity? entity = crate.Fetch<Entity>(EntityAccessor);

                    if (entity != null)
                    {
                        result._entityCrates[p.Index] = new EntityCrate(
                            entity.DeepCloneAggregates(idRemap, transform));
                    }
                }
                else if (idRemap != null && idRemap.TryGetValue(crate.Id, out EntityId replacement))
                {
                    // A remapped loose reference points at its counterpart, without being resolved.
                    result._entityCrates[p.Index] = new EntityCrate(replacement, crate.Type);
                }

                continue;
            }

            if (p.PropertyType != EntityPropertyType.EntityCollection)
            {
                continue;
            }

            IEntityCollectionInternal? entityList = _entityCollections[p.Index];

            // Only aggregate collections are cloned.
            if (entityList == null || !p.RelationFlags.HasFlag(RelationFlags.Aggregate))
            {
                continue;
            }

            // Every element is cloned by this same method, so aggregates nested at any depth are
            // cloned too.
            result._entityCollections[p.Index] = entityList.MapLocal(
                EntityAccessor,
                e => e.DeepCloneAggregates(idRemap, transform));
        }

        // The transform runs on children before their parent, since the recursive calls hand back
        // clones that are already transformed.
        return transform != null ? transform(result) : result;
    }

    /// <summary>
    /// A copy of this entity under a new id.
    /// </summary>
    public Entity WithId(EntityId id)
    {
        // Only this copy's id changes. Other entities that reference this one still name the old
        // id.
        return this with { Id = id };
    }

    /// <summary>
    /// Copies the common prefix of <paramref name="source"/> into <paramref name="target"/>
    /// element-wise. Used by the copy constructor, since the two entities may be of different
    /// types whose slot counts are independent.
    /// </summary>
    private static void CopySlots<T>(T[] target, T[] source)
    {
        // With 3 target slots and 5 source slots, slots 0 to 2 are copied and 3 and 4 are dropped.
        // With more target slots than source slots, the extra ones keep their defaults.
        int count = Math.Min(target.Length, source.Length);
        new ReadOnlySpan<T>(source, 0, count).CopyTo(target);
    }

    /// <summary>
    /// Copies the common prefix of <paramref name="source"/> into <paramref name="target"/>
    /// element-wise, attaching every collection to <paramref name="entityAccessor"/> as it
    /// goes: the two entities may be of different types whose slot counts are independent.
    /// </summary>
    private static void CopyLists(
        IEntityCollectionInternal?[] target,
        IEntityCollectionInternal?[] source,
        IEntityAccessor entityAccessor)
    {
        int count = Math.Min(target.Length, source.Length);

        for (int i = 0; i < count; i++)
        {
            // A null source slot stays null in the target.
            target[i] = source[i]?.Attach(entityAccessor);
        }
    }

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("Entity");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // Throws rather than overflowing the stack when printing deeply nested records.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Id = ");
        builder.Append(Id.ToString());
        return true;
    }
}
