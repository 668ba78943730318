namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// A single entity-level change. Carries the entity identity and exact type.
/// </summary>
internal abstract record EntityChange(Guid EntityId, Type EntityType);

/// <summary>
/// Id and exact runtime type come from the entity itself. EntityUpdated holds no entity, so it
/// takes them explicitly.
/// </summary>
internal sealed record EntityAdded(Entity Added) : EntityChange(Added.Id, Added.GetType());

internal sealed record EntityRemoved(Entity Removed, IReadOnlyList<PropertyChange> ChangedBeforeRemoval)
    : EntityChange(Removed.Id, Removed.GetType());

internal sealed record EntityUpdated(Guid Id, Type Type, IReadOnlyList<PropertyChange> Properties)
    : EntityChange(Id, Type);

internal sealed record PropertyChange(PropertyValue Old, PropertyValue New);
