namespace PrideZa.DataModel.Notifications;

/// <summary>
/// Handlers registered for one entity type.
/// </summary>
internal sealed class TypedHandlers
{
    /// <summary>
    /// The type selection used for dispatch.
    /// </summary>
    public required EntitySelector Selector { get; set; }

    /// <summary>
    /// Handler for entities added by a change.
    /// </summary>
    public Action<Entity>? Added { get; set; }

    /// <summary>
    /// Handler for updated entities and the payload property names that changed.
    /// </summary>
    public Action<Entity, string[]>? Updated { get; set; }

    /// <summary>
    /// Handler for identities of removed entities.
    /// </summary>
    public Action<Guid>? Removed { get; set; }

    /// <summary>
    /// Handler for newly added, updated, or removed entities.
    /// </summary>
    public Action<IReadOnlyList<Entity>, IReadOnlyList<Guid>>? Dirty { get; set; }
}
