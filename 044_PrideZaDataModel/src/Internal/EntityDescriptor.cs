using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Reflection;
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Internal.Collections;
using PrideZa.DataModel.Notifications;

namespace PrideZa.DataModel.Internal;

/// <summary>
/// What the runtime needs to know about one entity type: the slot index and ordinal of each property,
/// slot counts for its entity and collection properties, the aggregate properties as a mask, and a
/// descriptor per property.
/// </summary>
internal class EntityDescriptor(
    Dictionary<string, int> propertyIndices,
    Dictionary<string, int> propertyOrdinals,
    PropertyMask owningSlots,
    EntityPropertyDescriptor[] properties,
    int entityCount,
    int collectionCount)
{
    /// <summary>
    /// Index of a property within its own slot array (<see cref="EntityPropertyDescriptor.Index"/>); used when a path has to drop down to the array itself.
    /// </summary>
    public Dictionary<string, int> PropertyIndices { get; } = propertyIndices;

    /// <summary>
    /// Ordinal of a property across the whole hierarchy (base classes first); used for <see cref="PropertyMask"/>s.
    /// </summary>
    public Dictionary<string, int> PropertyOrdinals { get; } = propertyOrdinals;

    /// <summary>
    /// Ordinals of the properties marked as aggregations.
    /// </summary>
    public PropertyMask OwningSlots { get; } = owningSlots;

    /// <summary>
    /// Every property of the type except the entity id, with its slot.
    /// </summary>
    public EntityPropertyDescriptor[] Properties { get; } = properties;

    /// <summary>
    /// Number of entity-typed slots across the whole hierarchy; their indices run from 0 to
    /// EntityCount - 1.
    /// </summary>
    public int EntityCount { get; } = entityCount;

    /// <summary>
    /// Number of collection-typed slots across the whole hierarchy; their indices run from 0 to
    /// CollectionCount - 1.
    /// </summary>
    public int CollectionCount { get; } = collectionCount;
}

/// <summary>
/// An entity property the storage cares about, with strongly-typed delegates so the reference graph can be walked without reflection.
/// </summary>
internal readonly struct EntityPropertyDescriptor
{
    private readonly Func<Entity, object?> _getValue;
    private readonly Func<Entity, Entity, bool> _areEqual;
    /// <summary>
    /// The setter is compiled only on the first SetScalar, and a computed property yields null.
    /// Lazy's default thread-safe mode compiles it at most once, even under concurrent first calls.
    /// </summary>
    private readonly Lazy<Action<Entity, object?>?> _setValue;

    public EntityPropertyDescriptor(
        PropertyInfo propertyInfo,
        EntityPropertyType propertyType,
        int index,
        RelationFlags relationFlags)
    {
        PropertyType = propertyType;
        Index = index;
        Name = propertyInfo.Name;
        DeclaredType = propertyInfo.PropertyType;
        RelationFlags = relationFlags;
        // A property without an instance setter is computed.
        IsComputed = propertyInfo.SetMethod is null || propertyInfo.SetMethod.IsStatic;

        // The getter and equality test are compiled here, once per descriptor. Descriptors are
        // cached per type, so this cost is paid once per entity type.
        _getValue = CreateGetter(propertyInfo);
        _areEqual = CreateAreEqual(propertyInfo);
        _setValue = new Lazy<Action<Entity, object?>?>(SetterFactory(propertyInfo));
    }

    public EntityPropertyType PropertyType { get; }

    /// <summary>
    /// Slot index within the entity's arrays for its property type.
    /// </summary>
    public int Index { get; }

    public string Name { get; }

    public Type DeclaredType { get; }

    public RelationFlags RelationFlags { get; }

    /// <summary>
    /// True if the property is not settable (read-only).
    /// </summary>
    public bool IsComputed { get; }

    /// <summary>
    /// Writes a value to the property through its setter.
    /// </summary>
    public void SetScalar(Entity instance, object? value)
    {
        // Computed properties reach this throw: CreateSetter returned null for them.
        if (_setValue.Value is not { } setter)
        {
            throw new InvalidOperationException($"Property '{Name}' has no setter.");
        }

        setter(instance, value);
    }

    private static Func<Action<Entity, object?>?> SetterFactory(PropertyInfo property)
        => () => CreateSetter(property);

    /// <summary>
    /// Compiles a delegate that writes a scalar property value.
    /// The delegate takes the entity and the new value as an <see cref="object"/>,
    /// converted as required and passes it to the property's setter.
    /// Returns <c>null</c> when the property has no writable setter.
    /// </summary>
    private static Action<Entity, object?>? CreateSetter(PropertyInfo property)
    {
        MethodInfo? setter = property.SetMethod;
        if (setter is null || setter.IsStatic)
        {
            return null;
        }

        ParameterExpression instanceParameter = Expression.Parameter(typeof(Entity));
        ParameterExpression valueParameter = Expression.Parameter(typeof(object));
        // ((DeclaringType)entity).set_<Property>((PropertyType)value);
        MethodCallExpression assignment = Expression.Call(
            Expression.Convert(instanceParameter, property.DeclaringType!),
            setter,
            Expression.Convert(valueParameter, property.PropertyType));
        // Converting the value unboxes it for value-type properties. A null value for a
        // non-nullable value type then throws NullReferenceException, and a value of the wrong
        // type throws InvalidCastException.
        return Expression.Lambda<Action<Entity, object?>>(assignment, instanceParameter, valueParameter).Compile();
    }

    /// <summary>
    /// Null both when the property holds null and when it holds something that is not an internal
    /// entity collection.
    /// </summary>
    public IEntityCollectionInternal? GetEntityCollection(Entity instance)
        => GetValue(instance) as IEntityCollectionInternal;

    /// <summary>
    /// A stored collection is read from its slot, so one never set reads as null where its getter
    /// would throw.
    /// </summary>
    public object? GetValue(Entity instance)
        => PropertyType == EntityPropertyType.EntityCollection && !IsComputed
            ? instance.GetCollection(Index)
            : _getValue(instance);

    /// <summary>
    /// Returns true when both instances have the same indexed property value.
    /// </summary>
    public bool AreEqual(Entity entity1, Entity entity2)
        => _areEqual(entity1, entity2);

    /// <summary>
    /// Compiles a delegate that reads the property and widens it to object, so the storage can walk a heterogeneously-typed property set.
    /// </summary>
    private static Func<Entity, object?> CreateGetter(PropertyInfo property)
    {
        ParameterExpression instanceParameter = Expression.Parameter(typeof(Entity));
        // TypeAs to object boxes value types, so it yields null only when a reference-typed
        // property is null.
        return Expression
            .Lambda<Func<Entity, object?>>(
                Expression.TypeAs(
                    Expression.Property(
                        Expression.Convert(instanceParameter, property.DeclaringType!), property),
                    typeof(object)),
                instanceParameter)
            .Compile();
    }

    /// <summary>
    /// Compiles a typed equality test over the property, so two snapshots can be diffed without passing every value through <c>object</c>.
    /// </summary>
    private static Func<Entity, Entity, bool> CreateAreEqual(PropertyInfo property)
    {
        ParameterExpression instanceParameter1 = Expression.Parameter(typeof(Entity), "entity1");
        ParameterExpression instanceParameter2 = Expression.Parameter(typeof(Entity), "entity2");

        UnaryExpression cast1 = Expression.Convert(instanceParameter1, property.DeclaringType!);
        UnaryExpression cast2 = Expression.Convert(instanceParameter2, property.DeclaringType!);

        MemberExpression entity1Member = Expression.Property(cast1, property);
        MemberExpression entity2Member = Expression.Property(cast2, property);

        Expression equality;
        Type propertyType = property.PropertyType;

        if (propertyType.IsValueType)
        {
            // For value types, directly compare the values
            try
            {
                equality = Expression.Equal(entity1Member, entity2Member);
            }
            catch (InvalidOperationException)
            {
                // The type defines no equality operator; use the default equality comparer instead.
                Type comparerType = typeof(EqualityComparer<>).MakeGenericType(propertyType);
                equality = Expression.Call(
                    Expression.Property(null, comparerType, "Default"),
                    comparerType.GetMethod("Equals", [propertyType, propertyType])!,
                    entity1Member,
                    entity2Member);
            }
        }
        else
        {
            // For reference types, use a typed Equals if there is one, else the equality operator
            MethodInfo? comparableMethod = propertyType.GetMethod("Equals", [propertyType]);
            if (comparableMethod != null)
            {
                // Both null counts as equal. A null first value is never used as the receiver of
                // Equals, which would throw.
                BinaryExpression? t1Null = Expression.Equal(entity1Member, Expression.Constant(null, propertyType));
                Expression t2Null = Expression.Equal(entity2Member, Expression.Constant(null, propertyType));
                Expression both = Expression.AndAlso(t1Null, t2Null);

                Expression t1 = Expression.NotEqual(entity1Member, Expression.Constant(null, propertyType));
                Expression compare = Expression.Call(entity1Member, comparableMethod, entity2Member);
                Expression notBoth = Expression.AndAlso(t1, compare);

                equality = Expression.OrElse(both, notBoth);
            }
            else
            {
                // For a reference type without an overloaded operator, this is reference equality.
                equality = Expression.Equal(entity1Member, entity2Member);
            }
        }

        return Expression.Lambda<Func<Entity, Entity, bool>>(equality, instanceParameter1, instanceParameter2).Compile();
    }
}

internal static class Extension
{
    /// <summary>
    /// With inherit true, an attribute placed on an overridden base property still counts for the
    /// override.
    /// </summary>
    public static bool HasAttribute<T>(this MemberInfo memberInfo) where T : Attribute
        => memberInfo.GetCustomAttribute(typeof(T), true) != null;
}
