namespace PrideZa.DataModel.Internal;

/// <summary>
/// Resolves entity ids against a storage, for references and collections that hold only ids.
/// </summary>
internal interface IEntityAccessor
{
    /// <summary>The entity with the id, attached to this accessor, if it is a <typeparamref name="T"/>; else null.</summary>
    T? GetById<T>(Guid id) where T : Entity;

    /// <summary>The entity with the id, attached to this accessor, or null.</summary>
    Entity? GetById(Guid id);

    /// <summary>Whether the storage holds an entity with the id.</summary>
    bool Contains(Guid id);

    /// <summary>An accessor that keeps reading the storage as it is now.</summary>
    IEntityAccessor GetSnapshot();

    /// <summary>The aggregating parent of the entity and its type, or null.</summary>
    (Guid, Type)? GetOwner(Guid id);

    /// <summary>The entities referring to the entity, with their types.</summary>
    IEnumerable<(Guid, Type)> GetReferrers(Guid id);

    /// <summary>Whether the property <paramref name="slot"/> of <paramref name="referrer"/> holds <paramref name="id"/>.</summary>
    bool Holds(Guid referrer, string slot, Guid id);
}
