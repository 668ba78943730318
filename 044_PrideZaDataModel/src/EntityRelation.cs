using PrideZa.DataModel.Internal;
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel;

/// <summary>
/// A relationship: the id it names and its flags.
/// </summary>
public readonly struct EntityRelation(Guid id, RelationFlags flags)
{
    /// <summary>The id the relationship names.</summary>
    public Guid Id { get; } = id;

    /// <summary>
    /// The relationship's flags.
    /// </summary>
    public RelationFlags Flags { get; } = flags;
}

/// <summary>
/// Restoration of nested properties of an <see cref="Entity"/> by the id a serialized model
/// stored.
/// </summary>
public static class EntityRestore
{
    /// <summary>
    /// Sets an entity reference property by id and type only.
    /// </summary>
    public static void SetReferenceById(Entity entity, string propertyName, Guid id, Type type)
    {
        var descriptor = entity.Descriptor;
        // The name is resolved before the kind check, so an unknown name fails as not found rather
        // than as the wrong kind.
        var index = RequirePropertyIndex(descriptor, propertyName);
        // The index comes from PropertyIndices, while the kind comes from a separate scan of
        // Properties by name.
        if (!TryFindProperty(descriptor, propertyName, out var property)
            || property.PropertyType != Internal.EntityPropertyType.Entity)
        {
            ThrowHelpers.ThrowNotEntityReference(propertyName);
        }

        // Only the id and type are stored, and the referenced entity is not looked up here.
        entity.RestoreCrate(index, id, type);
    }

    /// <summary>
    /// Sets an entity collection property to <paramref name="collection"/>, which has to be an
    /// entity collection of the property's declared type.
    /// </summary>
    public static void SetCollectionById(Entity entity, string propertyName, object collection)
    {
        var descriptor = entity.Descriptor;
        var index = RequirePropertyIndex(descriptor, propertyName);
        if (!TryFindProperty(descriptor, propertyName, out var property)
            || property.PropertyType != Internal.EntityPropertyType.EntityCollection)
        {
            ThrowHelpers.ThrowNotEntityCollection(propertyName);
        }

        // The as-cast yields null both for a null argument and for any object that is not an
        // internal entity collection, so both cases reach the same check.
        var entityCollection = collection as IEntityCollectionInternal;
        if (entityCollection == null)
        {
            ThrowHelpers.ThrowNotEntityCollectionInstance(propertyName, collection);
        }

        // IsInstanceOfType also accepts a subclass of the declared collection type.
        if (!property.DeclaredType.IsInstanceOfType(entityCollection))
        {
            ThrowHelpers.ThrowEntityCollectionTypeMismatch(propertyName, property.DeclaredType, entityCollection.GetType());
        }

        entity.RestoreCollection(index, entityCollection);
    }

    private static int RequirePropertyIndex(Internal.EntityDescriptor descriptor, string propertyName)
    {
        if (!descriptor.PropertyIndices.TryGetValue(propertyName, out var index))
        {
            ThrowHelpers.ThrowPropertyNotFound(propertyName);
        }

        return index;
    }

    private static bool TryFindProperty(Internal.EntityDescriptor descriptor, string propertyName, out Internal.EntityPropertyDescriptor property)
    {
        foreach (var candidate in descriptor.Properties)
        {
            if (candidate.Name == propertyName)
            {
                property = candidate;
                return true;
            }
        }

        // The out value is default when no property has the name, so only the return value tells
        // whether one was found.
        property = default;
        return false;
    }
}
