/*
 * Builder extensions that attach editability rules to a property configuration by registering a
 * payload factory under one of the ConditionalEditabilityParameters keys. The property-based
 * overload wraps the caller's typed predicate over the target's values. The two object-based
 * methods share the same per-object closure and differ only in the key, and so in which mutator
 * reads them. Each returns the configuration it was given so calls chain.
 */
using PrideZa.PropertyGrid.Builder;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability;

/// <summary>
/// Provides extension methods on <see cref="PropertyConfiguration{TType}"/>
/// for conditional editability feature
/// </summary>
public static class PropertyConfigurationExtension
{
    /// <summary>
    /// Make the property editable only if the <see cref="ConditionalEditabilityParameters.ConditionalEditabilityProperty"/> is true
    /// </summary>
    /// <param name="configuration">this configuration of the edited property</param>
    /// <param name="target">configuration of the property whose value drives editability</param>
    /// <param name="predicate">evaluated against the target property's current <c>PropertyValue</c> returning true when editable</param>
    /// <typeparam name="TTargetType">the data type of the target property's values</typeparam>
    /// <typeparam name="TType">the data type of the edited property's values</typeparam>
    /// <returns><paramref name="configuration"/> with the conditional editability parameters added</returns>
    public static PropertyConfiguration<TType> MakeEditableWhen<TType, TTargetType>(this PropertyConfiguration<TType> configuration
        , PropertyConfiguration<TTargetType> target, Func<TTargetType, bool> predicate)
    {
        // target.GetProperty() is called inside the factory passed to WithParameter, not at this
        // call.
        configuration.WithParameter(ConditionalEditabilityParameters.ConditionalEditabilityProperty
            , () => new ConditionalEditabilityPropertyPayload(target.GetProperty(), propertyValue =>
                {
                    // A DataType other than exactly TTargetType, a derived type included, makes
                    // the closure return true without casting the values.
                    if (propertyValue.DataType != typeof(TTargetType))
                        return true;
                    // True means read-only: any value failing the predicate locks the property.
                    // With predicate x > 3, values [4, 7] give false (editable), [2, 7] give true,
                    // and an empty value list gives false.
                    return propertyValue.ToTyped<TTargetType>().Values.Any(x => !predicate(x));
                }));
        return configuration;
    }

    /// <summary>
    /// Make the property editable only if the object instance of type <typeparamref name="TType"/>
    /// is not disabled by the given <paramref name="predicate"/>
    /// </summary>
    /// <param name="configuration">this configuration of the object</param>
    /// <param name="predicate">the predicate which should be false because it provides disabled state</param>
    /// <typeparam name="TType">the data type of the object</typeparam>
    /// <returns><paramref name="configuration"/> with the conditional editability parameters added</returns>
    public static PropertyConfiguration<TType> MakeEditableWhen<TType>(this PropertyConfiguration<TType> configuration
        , Func<TType, bool> predicate)
    {
        configuration.WithParameter(ConditionalEditabilityParameters.ConditionalEditabilityObject
            , () => new ConditionalEditabilityObjectPayload(typeof(TType), instance =>
            {
                if (instance is not TType objectOfTypeT)
                {
                    // When the shown mutators call this closure, their IsInstanceOfType filter on
                    // typeof(TType) has already excluded such objects.
                    return true;
                }
                // Negated, so an object the predicate accepts gives false (not read-only) and one
                // it rejects gives true.
                return !predicate(objectOfTypeT);
            }));
        return configuration;
    }

    /// <summary>
    /// Make the property editable only if the objects instance of type <typeparamref name="TType"/>
    /// are not disabled by the given <paramref name="predicate"/>
    /// </summary>
    /// <param name="configuration">this configuration of the object</param>
    /// <param name="predicate">the predicate which should be false because it provides disabled state</param>
    /// <typeparam name="TType">the data type of the object</typeparam>
    /// <returns><paramref name="configuration"/> with the conditional editability parameters added</returns>
    public static PropertyConfiguration<TType> MakeEditableWhenAll<TType>(this PropertyConfiguration<TType> configuration
        , Func<TType, bool> predicate)
    {
        configuration.WithParameter(ConditionalEditabilityParameters.ConditionalEditabilityWhenAllObject
            , () => new ConditionalEditabilityObjectPayload(typeof(TType), instance =>
            {
                if (instance is not TType objectOfTypeT)
                {
                    return true;
                }
                // Under the WhenAll key these results are combined with Any: objects A accepted
                // and B rejected give false and true, so the property is read-only.
                return !predicate(objectOfTypeT);
            }));
        return configuration;
    }
}
