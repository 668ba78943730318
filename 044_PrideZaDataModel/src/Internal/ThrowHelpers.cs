using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.DataModel.Internal;

/// <summary>
/// Central throw sites. Each is marked DoesNotReturn, so nullable flow analysis treats code after a
/// call as unreachable and callers need no dummy returns.
/// </summary>
internal static class ThrowHelpers
{
    [DoesNotReturn]
    public static void ThrowArgumentOutOfRange(string paramName)
    {
        throw new ArgumentOutOfRangeException(paramName);
    }

    [DoesNotReturn]
    public static void ThrowKeyNotFound(object key)
    {
        // The key is formatted through interpolation, so a null key gives a message that ends
        // after the colon.
        throw new KeyNotFoundException($"Key not found: {key}");
    }

    [DoesNotReturn]
    public static void ThrowNoEntityAccessor()
    {
        throw new InvalidOperationException("Entity accessor is not set");
    }

    [DoesNotReturn]
    public static void ThrowWritableInsideReadOnlyTransaction()
    {
        // Nesting a writable transaction inside a read-only one is refused here, because the
        // read-only transaction would never commit the inner changes.
        throw new InvalidOperationException(
            "Cannot open a writable transaction inside a read-only one; its changes would have nowhere to commit to");
    }

    [DoesNotReturn]
    public static void ThrowNotInTransaction()
    {
        throw new InvalidOperationException("Updating the model outside of a transaction");
    }
    
    [DoesNotReturn]
    public static void ThrowPropertyNotFound(string propertyName)
    {
        throw new ArgumentException($"Property '{propertyName}' not found in entity description");
    }

    [DoesNotReturn]
    public static void ThrowNotEntityReference(string propertyName)
    {
        throw new ArgumentException($"Property '{propertyName}' is not a single entity reference");
    }

    [DoesNotReturn]
    public static void ThrowNotEntityCollection(string propertyName)
    {
        throw new ArgumentException($"Property '{propertyName}' is not an entity collection");
    }

    /// <summary>
    /// A value supplied for an entity-collection write that is not a collection at all.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowNotEntityCollectionInstance(string propertyName, object? collection)
    {
        // A null value is reported as the text "null" instead of failing on GetType.
        var supplied = collection?.GetType().Name ?? "null";
        throw new ArgumentException(
            $"The value supplied for entity collection property '{propertyName}' is {supplied}, which is not an entity collection");
    }

    /// <summary>
    /// A collection supplied for an entity-collection write whose type is not the collection's
    /// declared type.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowEntityCollectionTypeMismatch(string propertyName, Type declaredType, Type suppliedType)
    {
        // Both types appear by full name, so generic collection types stay distinguishable in the
        // message.
        throw new ArgumentException($"The value supplied for entity collection property '{propertyName}' is {suppliedType}, which cannot be read back as the declared {declaredType}");
    }

    [DoesNotReturn]
    public static void ThrowNotEntityKey(Type keyType)
    {
        // An entity key is required because a reference by key id needs the key itself to carry an
        // entity Id.
        throw new InvalidOperationException($"'{keyType.Name}' is not an entity type; the dictionary must be entity-keyed to add a reference by key id.");
    }

    /// <summary>
    /// Refuses the removal of an entity that is still referenced by another entity, naming both.
    /// </summary>
    /// <param name="removedChain">The chain leading to the entity being removed; attached as
    /// exception <see cref="Exception.Data"/>.</param>
    /// <param name="dependentChain">The chain leading to the referencing entity; attached alongside
    /// <paramref name="removedChain"/>.</param>
    [DoesNotReturn]
    public static void ThrowEntityReferenced(Guid removeId, Type removedType, Guid dependentId, Type dependentType, string dependentProperty, string removedChain, string dependentChain)
    {
        // Only the two ids, type names and the property go in the message; the longer chains
        // travel separately in Data.
        var exception = new InvalidOperationException($"Entity {removeId} ({removedType.Name}) cannot be removed because it is referenced by entity {dependentId} ({dependentType.Name}.{dependentProperty}).");
        // Handlers read the chains by these exact keys, so renaming a key breaks them silently.
        exception.Data["RemovedChain"] = removedChain;
        exception.Data["DependentChain"] = dependentChain;
        throw exception;
    }

    /// <summary>
    /// A lookup by id that found no entity.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowEntityNotFound(Guid id)
    {
        // This is InvalidOperationException, while conflicts with a later commit throw
        // TransactionConflictException, so callers can tell a bad lookup apart from a conflict.
        throw new InvalidOperationException($"Referenced entity with id '{id}' not found.");
    }

    /// <summary>
    /// The commit was refused for a structural conflict with a commit that landed after the
    /// transaction began.
    /// </summary>
    [DoesNotReturn]
    public static void ThrowRemovedEntityWritten(Guid id, Type type)
        => throw new TransactionConflictException(
            $"The commit was refused: entity {id} ({type.Name}) was removed by a commit that landed after this transaction began, and this transaction writes it.");

    /// <inheritdoc cref="ThrowRemovedEntityWritten(Guid, Type)"/>
    [DoesNotReturn]
    public static void ThrowReferenceToRemovedEntity(Guid id, Type type, string property, Guid targetId)
        => throw new TransactionConflictException(
            $"The commit was refused: entity {id} ({type.Name}.{property}) references entity {targetId}, which a commit that landed after this transaction began removed.");

    /// <inheritdoc cref="ThrowRemovedEntityWritten(Guid, Type)"/>
    [DoesNotReturn]
    public static void ThrowRemovedEntityReferenced(Guid id, Type type, Guid dependentId, Type dependentType, string dependentProperty)
        => throw new TransactionConflictException(
            $"The commit was refused: this transaction removes entity {id} ({type.Name}), which a commit that landed after it began made entity {dependentId} ({dependentType.Name}.{dependentProperty}) reference.");

    /// <inheritdoc cref="ThrowRemovedEntityWritten(Guid, Type)"/>
    [DoesNotReturn]
    public static void ThrowAggregateChildOrphaned(Guid id, Type type)
        => throw new TransactionConflictException(
            $"The commit was refused: entity {id} ({type.Name}) would be left without the aggregating parent a commit that landed after this transaction began gave it.");

    /// <inheritdoc cref="ThrowRemovedEntityWritten(Guid, Type)"/>
    [DoesNotReturn]
    public static void ThrowSecondAggregatingParent(Guid id, Type type)
        => throw new TransactionConflictException(
            $"The commit was refused: entity {id} ({type?.Name ?? "unknown"}) would have two aggregating parents, one given by this transaction and one by a commit that landed after it began.");
}
