/*
 * Builds one EntityDescriptor per entity type on first request and caches it under a single lock.
 * Building walks the type's chain from the root base type down. Each declared property gets an
 * ordinal across the whole hierarchy. Entity and collection properties also get a slot index from
 * their own counter. A second pass over the type's public properties then creates a descriptor per
 * property, with that index and its Aggregate/Loose flags. That pass refuses a name listed twice
 * and folds the ordinals of aggregate properties into a PropertyMask.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Internal.Collections;

namespace PrideZa.DataModel.Internal;

internal static class PropertyDescriptionCache
{
    private static readonly Type EntityType = typeof(Entity);

    /// <summary>
    /// Static is included, so static properties also receive an index and ordinal; DeclaredOnly
    /// limits each pass to the members that type itself declares.
    /// </summary>
    private const BindingFlags DeclaredOnlyProperties =
        BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public;

    /// <summary>
    /// Read and written only inside the lock on _lock.
    /// </summary>
    private static readonly Dictionary<Type, EntityDescriptor> _entities = [];
    private static readonly object _lock = new();

    public static EntityDescriptor Get(Type type)
    {
        // Building happens inside the lock too, so concurrent first requests for one type build it
        // once and all callers get the same instance.
        lock (_lock)
        {
            if (!_entities.TryGetValue(type, out EntityDescriptor? descriptor))
            {
                descriptor = CreateDescriptor(type);
                _entities.Add(type, descriptor);
            }

            return descriptor;
        }
    }

    private static EntityDescriptor CreateDescriptor(Type type)
    {
        Dictionary<string, int> propertyIndices = [];
        Dictionary<string, int> propertyOrdinal = [];
        int entityCount = 0;
        int collectionCount = 0;

        // Base types declare their properties first, so a property keeps its index and ordinal in every derived type.
        foreach (Type declaringType in BaseFirst(type))
        {
            foreach (PropertyInfo property in declaringType.GetProperties(DeclaredOnlyProperties))
            {
                // A property redeclared in a derived type under the same name shows up again in
                // that type's pass; skipping it keeps the index and ordinal given at the base.
                if (IsEntityId(property) || propertyIndices.ContainsKey(property.Name))
                {
                    continue;
                }

                int index;
                switch (Classify(property))
                {
                    // Example: if a base lists entity A then collection C, and a derived type adds
                    // entity B, the indices are A=0, C=0, B=1 and the ordinals are 0, 1, 2.
                    case EntityPropertyType.Entity: index = entityCount++; break;
                    case EntityPropertyType.EntityCollection: index = collectionCount++; break;
                    // Other properties have no slot array, so they all share index 0 and only
                    // their ordinal tells them apart.
                    default: index = 0; break;
                }

                propertyIndices.Add(property.Name, index);
                // Taking the count before the add numbers ordinals consecutively from 0 in walk
                // order.
                propertyOrdinal.Add(property.Name, propertyOrdinal.Count);
            }
        }

        List<EntityPropertyDescriptor> properties = [];
        // A property hidden by one of a differing signature is listed next to the one that hides it. The
        // descriptor is keyed by name, so the second of the two would silently shadow the first. Fail where the
        // offending type is known, rather than as a conflated-value bug at some later lookup.
        HashSet<string> declaredNames = [];
        foreach (PropertyInfo property in type.GetProperties())
        {
            if (IsEntityId(property))
            {
                continue;
            }

            // The second property seen with an already listed name fails the HashSet add and
            // throws here.
            if (!declaredNames.Add(property.Name))
            {
                throw new InvalidOperationException(
                    $"Entity type '{type.FullName}' declares the property '{property.Name}' more than once with " +
                    "differing signatures. A property name must identify one property across the whole hierarchy: " +
                    "an override, or a `new` that keeps the signature, is fine; one that changes the type is not.");
            }

            properties.Add(new EntityPropertyDescriptor(
                property, Classify(property), propertyIndices[property.Name], GetRelationFlags(property)));
        }

        // With no aggregate properties this yields the default, empty mask.
        PropertyMask owningSlots = PropertyMask.Of(properties
            .Where(p => p.RelationFlags.HasFlag(RelationFlags.Aggregate))
            .Select(p => propertyOrdinal[p.Name]));

        return new EntityDescriptor(
            propertyIndices, propertyOrdinal, owningSlots, properties.ToArray(), entityCount, collectionCount);
    }

    private static List<Type> BaseFirst(Type type)
    {
        List<Type> chain = [];
        // Example: Derived : Base : Entity : object collects [Derived, Base, Entity, object],
        // reversed to start at object.
        for (Type? current = type; current is not null; current = current.BaseType)
        {
            chain.Add(current);
        }

        chain.Reverse();
        return chain;
    }

    /// <summary>
    /// Only the Id declared by Entity itself is skipped; a property named Id declared by a derived
    /// type is kept.
    /// </summary>
    private static bool IsEntityId(PropertyInfo property)
        => property.DeclaringType == EntityType && property.Name == nameof(Entity.Id);

    private static EntityPropertyType Classify(PropertyInfo property)
    {
        // Checked before the collection test, so a type that is both an Entity and an
        // IEntityCollectionInternal counts as an entity.
        if (property.PropertyType.IsAssignableTo(EntityType))
        {
            return EntityPropertyType.Entity;
        }

        if (property.PropertyType.IsAssignableTo(typeof(IEntityCollectionInternal)))
        {
            return EntityPropertyType.EntityCollection;
        }

        return EntityPropertyType.Other;
    }

    /// <summary>
    /// Attributes are looked up with inheritance, and carrying both yields Aggregate | Loose.
    /// </summary>
    private static RelationFlags GetRelationFlags(MemberInfo memberInfo)
    {
        RelationFlags flags = RelationFlags.None;
        if (memberInfo.HasAttribute<AggregateAttribute>())
        {
            flags |= RelationFlags.Aggregate;
        }

        if (memberInfo.HasAttribute<LooseAttribute>())
        {
            flags |= RelationFlags.Loose;
        }

        return flags;
    }
}
