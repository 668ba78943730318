using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.DataModel.Internal.Collections;

/// <summary>
/// Compares Entities by their Id property.
/// </summary>
internal class EntityIdComparer : IEqualityComparer<Entity>
{
    /// <summary>
    /// Gets the singleton instance of the EntityIdComparer.
    /// </summary>
    public static readonly EntityIdComparer Instance = new();

    /// <inheritdoc/>
    public bool Equals(Entity? x, Entity? y)
    {
        // Two nulls are equal; a null is never equal to a non-null entity.
        if (x == null)
            return y == null;
        if (y == null)
            return false;
        // Distinct instances with the same Id are equal, so an entity read from two storages
        // counts as one.
        return ReferenceEquals(x, y) || x.Id == y.Id;
    }

    /// <inheritdoc/>
    public int GetHashCode([DisallowNull] Entity obj)
    {
        // Hashing by Id alone keeps this consistent with Equals.
        return obj.Id.GetHashCode();
    }
}

/// <summary>
/// Keyed variant of <see cref="EntityIdComparer"/>: compares two keys by the Id of the entity
/// each key is.
/// </summary>
/// <remarks>
/// Keys that are not entities compare as null in <see cref="Equals(TKey, TKey)"/>;
/// <see cref="GetHashCode(TKey)"/> requires an entity key.
/// </remarks>
internal sealed class EntityKeyComparer<TKey> : IEqualityComparer<TKey>
{
    /// <summary>
    /// Gets the singleton instance of the EntityKeyComparer.
    /// </summary>
    public static readonly EntityKeyComparer<TKey> Instance = new();

    /// <inheritdoc/>
    public bool Equals(TKey? x, TKey? y)
    {
        // A key that is not an entity becomes null, so any two non-entity keys compare equal and
        // never equal an entity key.
        return EntityIdComparer.Instance.Equals(x as Entity, y as Entity);
    }

    /// <inheritdoc/>
    public int GetHashCode([DisallowNull] TKey obj)
    {
        // This cast throws InvalidCastException for a key that is not an entity.
        return ((Entity)(object)obj).Id.GetHashCode();
    }
}
