using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel;

/// <summary>
/// A set of recorded edits with their pre-conditions, checked as one unit.
/// </summary>
public sealed class EntityPatch
{
    /// <summary>
    /// Expected is the guard read before the edit and Value is the new value; SetProperty keeps
    /// both from the same property name and entity type.
    /// </summary>
    private readonly record struct PropertyWrite(Guid EntityId, PropertyValue Expected, PropertyValue Value);

    private readonly List<PropertyWrite> _writes = [];
    private readonly List<Entity> _restores = [];
    private readonly List<Entity> _removals = [];

    /// <summary>
    /// Records setting <paramref name="value"/>, provided the entity still carries
    /// <paramref name="expected"/>.
    /// </summary>
    /// <remarks>
    /// A property write here is a description, and nothing has been written yet.
    /// </remarks>
    public EntityPatch SetProperty(Guid entityId, PropertyValue expected, PropertyValue value)
    {
        // A guard read from one property must not allow a write to another, so the name and the
        // entity type both have to match.
        if (expected.Property.Name != value.Property.Name || expected.EntityType != value.EntityType)
        {
            throw new ArgumentException(
                "The expected value and the new value must be read from the same property.", nameof(value));
        }

        _writes.Add(new PropertyWrite(entityId, expected, value));
        return this;
    }

    /// <summary>
    /// Records re-adding <paramref name="entity"/> under its own <see cref="Entity.Id"/>.
    /// </summary>
    public EntityPatch Restore(Entity entity)
    {
        ArgumentNullException.ThrowIfNull(entity);
        _restores.Add(entity);
        return this;
    }

    /// <summary>
    /// Records removing the entity with the same <see cref="Entity.Id"/> as
    /// <paramref name="expected"/>.
    /// </summary>
    /// <remarks>
    /// The removal is checked against <paramref name="expected"/>: the entity under that id must
    /// have the same type and the same property values.
    /// </remarks>
    public EntityPatch Remove(Entity expected)
    {
        ArgumentNullException.ThrowIfNull(expected);
        _removals.Add(expected);
        return this;
    }

    /// <summary>
    /// Whether the patch records no change at all.
    /// </summary>
    public bool IsEmpty => _writes.Count == 0 && _restores.Count == 0 && _removals.Count == 0;

    /// <summary>
    /// The patch's conflicts, in order, without applying anything.
    /// </summary>
    /// <remarks>
    /// A property write is checked against the restored entity with its id, if any, otherwise
    /// against the model. A restore conflicts with any entity already stored under its id. A
    /// removal compares each non-computed property with the value the patch writes to it last,
    /// or else with the model's current value.
    /// </remarks>
    internal List<EntityPatchConflict> Check(Storage storage)
    {
        var conflicts = new List<EntityPatchConflict>();
        // When several restores share an id, the last one recorded is the one that later writes
        // are checked against.
        var restoredById = new Dictionary<Guid, Entity>();
        foreach (var entity in _restores)
        {
            restoredById[entity.Id] = entity;
        }

        // Later writes overwrite earlier ones, so for two writes to the same property of one
        // entity, only the second is kept here.
        var lastWrittenByProperty = new Dictionary<(Guid EntityId, string PropertyName), PropertyValue>();
        foreach (var (entityId, _, value) in _writes)
        {
            lastWrittenByProperty[(entityId, value.Property.Name)] = value;
        }

        foreach (var (entityId, expected, _) in _writes)
        {
            // A restored entity shadows the model, so a write aimed at an entity the same patch
            // re-adds is checked against the restored copy.
            if (!restoredById.TryGetValue(entityId, out var bound) && !storage.Data.TryGetValue(entityId, out bound))
            {
                conflicts.Add(new EntityPatchConflict(entityId, expected.EntityType, null));
                continue;
            }

            // The type is compared before reading. A property taken from another type would not
            // match this entity's slots, and Read would throw.
            if (bound.GetType() != expected.EntityType)
            {
                conflicts.Add(new EntityPatchConflict(entityId, expected.EntityType, null));
            }
            else if (EntityProperties.Read(bound, expected.Property) != expected)
            {
                conflicts.Add(new EntityPatchConflict(entityId, expected.EntityType, expected.Property.Name));
            }
        }

        // A restore conflicts with whatever already holds its id.
        foreach (var entity in _restores)
        {
            // Only the model is consulted here, not the patch's own restores.
            if (storage.Data.TryGetValue(entity.Id, out _))
            {
                conflicts.Add(new EntityPatchConflict(entity.Id, entity.GetType(), null));
            }
        }

        foreach (var expected in _removals)
        {
            // Removals look only at the model, so an entity that this patch restores is not seen
            // here.
            if (!storage.Data.TryGetValue(expected.Id, out var bound) || bound.GetType() != expected.GetType())
            {
                conflicts.Add(new EntityPatchConflict(expected.Id, expected.GetType(), null));
                continue;
            }

            foreach (var property in EntityProperties.Of(expected))
            {
                if (property.IsComputed)
                {
                    continue;
                }

                // A write recorded in the same patch stands in for the model value. A write
                // followed by a removal therefore passes when the removal expects the written
                // value.
                var onModel = lastWrittenByProperty.TryGetValue((expected.Id, property.Name), out var written)
                    ? written
                    : EntityProperties.Read(bound, property);
                if (onModel != EntityProperties.Read(expected, property))
                {
                    conflicts.Add(new EntityPatchConflict(expected.Id, expected.GetType(), property.Name));
                }
            }
        }

        // Conflicts come in the order writes, restores, removals, and an empty list means none was
        // found.
        return conflicts;
    }

    internal bool WritesPropertiesOf(Guid entityId)
    {
        return _writes.Any(write => write.EntityId == entityId);
    }

    /// <summary>
    /// Writes the patch into <paramref name="transaction"/>: the restores, then each entity's
    /// property writes, then the removals. An entity whose write failed before, named in
    /// <paramref name="retried"/>, is written after the others, in the order of its retries.
    /// </summary>
    /// <returns>
    /// False, with the entity whose write the storage refused in <paramref name="conflicts"/>, when
    /// one is refused; the transaction is then spent.
    /// </returns>
    internal bool TryWrite(Transaction transaction, List<Guid> retried, out List<EntityPatchConflict> conflicts)
    {
        conflicts = [];
        foreach (var entity in _restores)
        {
            if (!TryApply(() => transaction.Set(entity), entity.Id, entity.GetType(), conflicts))
            {
                return false;
            }
        }

        // OrderBy is stable: the entities not retried keep their order ahead of the retried ones.
        foreach (var entityId in _writes.Select(write => write.EntityId).Distinct().OrderBy(id => IndexOf(retried, id)))
        {
            var writes = _writes.Where(write => write.EntityId == entityId).ToList();
            var type = writes[0].Expected.EntityType;
            bool written = TryApply(() =>
            {
                // The entity as the transaction holds it now, so writes to its other properties
                // are kept.
                if (!transaction.Storage.Data.TryGetValue(entityId, out var stored))
                {
                    ThrowHelpers.ThrowEntityNotFound(entityId);
                }

                var copy = stored.ToWritableCopy();
                foreach (var write in writes)
                {
                    copy.Write(write.Value);
                }

                transaction.Set(copy);
            }, entityId, type, conflicts);

            if (!written)
            {
                return false;
            }
        }

        foreach (var expected in _removals)
        {
            if (!TryApply(() => transaction.Remove(expected.Id), expected.Id, expected.GetType(), conflicts))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Runs one write; a refusal by the storage is recorded as a conflict on the entity.
    /// </summary>
    private static bool TryApply(Action write, Guid entityId, Type entityType, List<EntityPatchConflict> conflicts)
    {
        try
        {
            write();
            return true;
        }
        catch (Exception ex) when (ex is InvalidOperationException or ArgumentException)
        {
            conflicts.Add(new EntityPatchConflict(entityId, entityType, null));
            return false;
        }
    }

    /// <summary>
    /// Returns the first matching position, or -1 when the id is absent.
    /// </summary>
    private static int IndexOf(IReadOnlyList<Guid> ids, Guid id)
    {
        for (var index = 0; index < ids.Count; index++)
        {
            if (ids[index] == id) return index;
        }

        return -1;
    }

    /// <summary>
    /// PropertyName is always null here. Writes are deduplicated by id and type through record
    /// equality. Restores and removals keep one entry each, even for repeated ids.
    /// </summary>
    internal List<EntityPatchConflict> AllTargets()
    {
        var targets = new List<EntityPatchConflict>();
        targets.AddRange(_restores.Select(entity => new EntityPatchConflict(entity.Id, entity.GetType(), null)));
        targets.AddRange(_writes
            .Select(write => new EntityPatchConflict(write.EntityId, write.Expected.EntityType, null))
            .Distinct());
        targets.AddRange(_removals.Select(entity => new EntityPatchConflict(entity.Id, entity.GetType(), null)));
        return targets;
    }
}

/// <summary>
/// Where a recorded edit lost its race with a competing change.
/// </summary>
/// <param name="EntityId">The entity the edit was aimed at.</param>
/// <param name="EntityType">The edit's own guard, not whatever the model holds now.</param>
/// <param name="PropertyName">
/// The property whose current value is not the one the edit was recorded against, or
/// <see langword="null"/> if the entity itself is gone, has changed type, or, for a restore, is
/// already present under the id.
/// </param>
public sealed record EntityPatchConflict(Guid EntityId, Type EntityType, string? PropertyName);

/// <summary>
/// The outcome of applying an <see cref="EntityPatch"/>.
/// </summary>
public sealed class EntityPatchResult
{
    /// <summary>
    /// This is one shared instance with no conflicts, so it always reports Applied.
    /// </summary>
    internal static EntityPatchResult Success { get; } = new([]);

    /// <summary>
    /// Applied is derived from this list alone, so its count decides the outcome.
    /// </summary>
    internal static EntityPatchResult Rejected(IReadOnlyList<EntityPatchConflict> conflicts) => new(conflicts);

    private EntityPatchResult(IReadOnlyList<EntityPatchConflict> conflicts)
    {
        Conflicts = conflicts;
    }

    /// <summary>Whether every change that was recorded was applied.</summary>
    public bool Applied => Conflicts.Count == 0;

    /// <summary>
    /// The reasons each targeted entity could not be changed as recorded; empty iff Applied.
    /// </summary>
    public IReadOnlyList<EntityPatchConflict> Conflicts { get; }
}
