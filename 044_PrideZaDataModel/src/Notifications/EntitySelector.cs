using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel.Notifications;

/// <summary>
/// What a subscription watches: the entities a transaction may have changed
/// that the subscriber cares about.
/// </summary>
internal sealed record EntitySelector(Type EntityType, Guid? Instance)
{
    /// <summary>
    /// Which properties of the entity to watch, as a <see cref="PropertyMask"/>.
    /// </summary>
    public PropertyMask? Changed { get; init; }

    /// <summary>
    /// Changes in the entity's owning slots are reported too.
    /// </summary>
    public bool Subtree { get; init; }

    /// <summary>
    /// Slots through which the entity depends on a watched entity.
    /// </summary>
    public string[] Dependencies { get; init; } = [];

    /// <summary>
    /// The dependencies as <see cref="PropertyMask"/> slots.
    /// </summary>
    public PropertyMask DependencySlots { get; init; }

    /// <summary>
    /// Whether there are any dependencies.
    /// </summary>
    public bool Inverts => Dependencies.Length > 0;

    /// <summary>
    /// Whether the selector watches the subtree or dependencies.
    /// </summary>
    public bool Reports => Subtree || Inverts;

    public bool Matches(Guid id, Type entityType)
    {
        // A null Instance matches every id. The type test also accepts subclasses of EntityType.
        return (Instance is not { } instance || id == instance)
            && EntityType.IsAssignableFrom(entityType);
    }

    /// <summary>
    /// Whether a transaction's update is a change this subscriber asked for.
    /// </summary>
    public bool MatchesUpdate(Guid id, EntityUpdates update)
    {
        // With no Changed mask, every update of a matching entity counts. The subtree and
        // dependency tests only matter once a mask is set.
        return
            Matches(id, update.Entity.GetType())
            && (Changed is not { } changed
                || changed.Overlaps(update.ChangedMask)
                || (Subtree && update.ChangedMask.Overlaps(update.Entity.Descriptor.OwningSlots))
                || update.ChangedMask.Overlaps(DependencySlots));
    }

    /// <summary>
    /// Whether the update changed any property.
    /// </summary>
    public static bool StartsReports(EntityUpdates update)
    {
        // An update that lists no changed property starts no report.
        return update.PropertiesChanged.Length > 0;
    }

    /// <summary>
    /// The entities whose dependency slots hold <paramref name="id"/>,
    /// restricted to this selector.
    /// </summary>
    public IEnumerable<Guid> DependentsOf(IEntityAccessor accessor, Guid id)
    {
        // Lazy: the accessor is queried again on each enumeration. With no Dependencies, nothing
        // is yielded.
        foreach ((Guid referrer, Type referrerType) in accessor.GetReferrers(id))
        {
            if (Matches(referrer, referrerType)
                && Dependencies.Any(slot => accessor.Holds(referrer, slot, id)))
            {
                yield return referrer;
            }
        }
    }
}
