namespace PrideZa.DataModel.Internal;

/// <summary>
/// What a property of an entity stores, as far as the storage is concerned.
/// </summary>
internal enum EntityPropertyType
{
    /// <summary>A value: anything that is neither an entity nor an entity collection.</summary>
    Other,

    /// <summary>A single entity reference, held in a crate slot.</summary>
    Entity,

    /// <summary>An entity collection, held in a collection slot.</summary>
    EntityCollection,

    /// <summary>Another name of <see cref="Entity"/>.</summary>
    EntityReference = Entity,

    /// <summary>Another name of <see cref="Entity"/>.</summary>
    Reference = Entity,

    /// <summary>Another name of <see cref="EntityCollection"/>.</summary>
    Collection = EntityCollection,
}
