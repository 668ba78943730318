using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Reflection;
using PrideZa.DataModel.Internal;
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel;

/// <summary>
/// Storage kind of an <see cref="EntityProperty"/>.
/// </summary>
public enum EntityPropertyKind
{
    Scalar,
    Reference,
    Collection
}

/// <summary>
/// Identity of one property of an <see cref="Entity"/>.
/// </summary>
/// <remarks>
/// <para>Carries everything needed to read the property without going back through the
/// member the descriptor was built from.</para>
/// <para>A slot index travels with the name, so a property can be checked against the entity it
/// is used with.</para>
/// </remarks>
public readonly record struct EntityProperty : IEquatable<EntityProperty>
{
    /// <summary>
    /// Only Of creates these, so each Slot is the index the name has in the descriptor it was built
    /// from.
    /// </summary>
    internal EntityProperty(string name, EntityPropertyKind kind, RelationFlags relationFlags, Type declaredType, bool isComputed, int slot)
    {
        Name = name;
        Kind = kind;
        RelationFlags = relationFlags;
        DeclaredType = declaredType;
        IsComputed = isComputed;
        Slot = slot;
    }

    /// <summary>Property name.</summary>
    public string Name { get; }

    /// <summary>What kind of storage the property wraps.</summary>
    public EntityPropertyKind Kind { get; }

    /// <summary>
    /// The relation flags of the property.
    /// </summary>
    public RelationFlags RelationFlags { get; }

    /// <summary>
    /// Declared static type of the property as written on the entity.
    /// </summary>
    public Type DeclaredType { get; }

    /// <summary>
    /// Whether the property is computed.
    /// </summary>
    public bool IsComputed { get; }

    /// <summary>
    /// Descriptor re-checks this index together with Name before every read. A property from
    /// another entity type is rejected rather than read from the wrong slot.
    /// </summary>
    internal int Slot { get; }
}

/// <summary>
/// Inspection of the properties an <see cref="Entity"/> carries.
/// </summary>
public static class EntityProperties
{
    /// <summary>Properties of <paramref name="entity"/>, in slot order.</summary>
    /// <remarks>
    /// Dispatches on the instance, not the caller's static type. Cached per concrete type.
    /// </remarks>
    public static ImmutableArray<EntityProperty> Of(Entity entity)
    {
        ArgumentNullException.ThrowIfNull(entity);
        // The static lambda gets the descriptor as state, so no closure is allocated. Under
        // concurrent calls the factory can run more than once for a type, and only one result is
        // kept.
        return Cache.GetOrAdd(entity.GetType(), static (type, descriptor) =>
        {
            var properties = descriptor.Properties;
            // The capacity is exactly the property count, which MoveToImmutable requires, because
            // it throws when Count differs from Capacity.
            var result = ImmutableArray.CreateBuilder<EntityProperty>(properties.Length);
            for (var slot = 0; slot < properties.Length; slot++)
            {
                result.Add(new EntityProperty(
                    properties[slot].Name,
                    ToKind(properties[slot].PropertyType),
                    properties[slot].RelationFlags,
                    DeclaredTypeOf(type, properties[slot].Name),
                    properties[slot].IsComputed,
                    slot));
            }

            return result.MoveToImmutable();
        }, entity.Descriptor);
    }

    /// <summary>
    /// The property's value.
    /// </summary>
    public static object? GetValue(Entity entity, in EntityProperty property)
    {
        return Descriptor(entity, property).GetValue(entity);
    }

    /// <summary>
    /// The id and type of the property's current reference, or <see langword="null"/> when it
    /// holds none.
    /// </summary>
    public static (Guid Id, Type Type)? GetReferenceId(Entity entity, in EntityProperty property)
    {
        var member = Descriptor(entity, property);
        if (member.PropertyType != Internal.EntityPropertyType.Entity)
        {
            throw new ArgumentException($"Property '{property.Name}' is not a single entity reference.", nameof(property));
        }

        var crate = entity.GetCrate(member.Index);
        return crate.Id == Guid.Empty ? null : (crate.Id, crate.Type);
    }

    /// <summary>
    /// The property's current entries.
    /// </summary>
    public static IEnumerable<(Guid Id, Entity Entity)> GetCollectionEntries(Entity entity, in EntityProperty property)
    {
        var member = Descriptor(entity, property);
        if (member.PropertyType != Internal.EntityPropertyType.EntityCollection)
        {
            throw new ArgumentException($"Property '{property.Name}' is not an entity collection.", nameof(property));
        }

        var collection = member.GetEntityCollection(entity);
        // A missing collection yields an empty sequence, never null.
        return collection is null ? [] : collection.GetEntities().Select(static entry => (entry.Item1, entry.Item2));
    }

    /// <summary>
    /// The property's current value together with the guard a later write needs.
    /// </summary>
    public static PropertyValue Read(Entity entity, in EntityProperty property)
    {
        var member = Descriptor(entity, property);
        // Every storage type other than the two entity kinds is read as a scalar, in agreement
        // with ToKind.
        return member.PropertyType switch
        {
            Internal.EntityPropertyType.Entity =>
                PropertyValue.OfReference(entity.GetType(), property, entity.GetCrate(member.Index)),
            Internal.EntityPropertyType.EntityCollection =>
                PropertyValue.OfCollection(entity.GetType(), property, entity.GetCollection(member.Index)),
            _ => PropertyValue.OfScalar(entity.GetType(), property, member.GetValue(entity)),
        };
    }

    /// <summary>
    /// Finds the property named <paramref name="propertyName"/> on <paramref name="entity"/>'s
    /// runtime type.
    /// </summary>
    public static EntityProperty Find(Entity entity, string propertyName)
    {
        foreach (var property in Of(entity))
        {
            if (property.Name == propertyName)
            {
                return property;
            }
        }

        throw new ArgumentException($"'{entity.GetType().Name}' has no property '{propertyName}'.", nameof(propertyName));
    }

    /// <summary>
    /// The descriptor behind <paramref name="property"/> on <paramref name="entity"/>, checked to
    /// belong to the entity's type.
    /// </summary>
    private static Internal.EntityPropertyDescriptor Descriptor(Entity entity, in EntityProperty property)
    {
        ArgumentNullException.ThrowIfNull(entity);
        var properties = entity.Descriptor.Properties;
        // The unsigned cast turns a negative slot into a huge value, so one comparison rejects
        // both ends. For example, slot -1 becomes 4294967295, which is never below Length. The
        // name check then catches a property of another type that happens to share the slot.
        if ((uint)property.Slot >= (uint)properties.Length || properties[property.Slot].Name != property.Name)
        {
            throw new ArgumentException(
                $"Property '{property.Name}' does not belong to '{entity.GetType().Name}'. Pass a property obtained from {nameof(Of)} for this entity.",
                nameof(property));
        }

        return properties[property.Slot];
    }

    /// <summary>
    /// Declared property type of <paramref name="entityType"/>'s own declaration, walking up
    /// through its base types.
    /// </summary>
    private static Type DeclaredTypeOf(Type entityType, string propertyName)
    {
        // Starting at the runtime type makes the most derived declaration win, so a property
        // redeclared with new reports the derived type. DeclaredOnly keeps GetProperty from also
        // seeing the hidden base member, which can otherwise raise AmbiguousMatchException.
        for (var type = entityType; type is not null; type = type.BaseType)
        {
            var property = type.GetProperty(
                propertyName,
                BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
            if (property is not null)
            {
                return property.PropertyType;
            }
        }

        throw new InvalidOperationException($"'{entityType.Name}' declares no public property '{propertyName}'.");
    }

    /// <summary>
    /// This must agree with the switch in Read: anything that is not Entity or EntityCollection
    /// counts as Scalar.
    /// </summary>
    private static EntityPropertyKind ToKind(Internal.EntityPropertyType propertyType) => propertyType switch
    {
        Internal.EntityPropertyType.Entity => EntityPropertyKind.Reference,
        Internal.EntityPropertyType.EntityCollection => EntityPropertyKind.Collection,
        _ => EntityPropertyKind.Scalar,
    };

    // Filled once per entity type.
    private static readonly ConcurrentDictionary<Type, ImmutableArray<EntityProperty>> Cache = new();
}
