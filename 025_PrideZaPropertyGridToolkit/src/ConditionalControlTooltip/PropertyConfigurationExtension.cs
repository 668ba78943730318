/*
 * Builder extensions that attach tooltip rules to a property configuration by registering a
 * payload factory under a ConditionalControlTooltipParameters key. The property-based overload
 * watches another property's values. The two object-based overloads, one with a fixed string and
 * one with a per-object selector, both go through ConfigureObjectTooltip, which adapts their typed
 * delegates to the object-typed ones the payload stores. Each returns the configuration it was
 * given so calls chain.
 */
using PrideZa.PropertyGrid.Builder;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalControlTooltip;

/// <summary>
/// Provides extension methods on <see cref="PropertyConfiguration{TType}"/>
/// for conditional control tooltip feature
/// </summary>
public static class PropertyConfigurationExtension
{
    /// <summary>
    /// Show a tooltip on the edited property when the target property satisfies the predicate.
    /// </summary>
    /// <param name="configuration">this configuration of the edited property</param>
    /// <param name="target">configuration of the property whose value drives the tooltip</param>
    /// <param name="tooltip">the tooltip shown when <paramref name="predicate"/> is true</param>
    /// <param name="defaultTooltip">the tooltip shown when <paramref name="predicate"/> is false — may be null</param>
    /// <param name="predicate">evaluated against the target property's current value returning true when the tooltip is shown</param>
    /// <typeparam name="TTargetType">the data type of the target property's values</typeparam>
    /// <typeparam name="TType">the data type of the edited property's values</typeparam>
    /// <returns><paramref name="configuration"/> with the conditional control tooltip parameters added</returns>
    public static PropertyConfiguration<TType> WithConditionalControlTooltip<TType, TTargetType>(
        this PropertyConfiguration<TType> configuration, PropertyConfiguration<TTargetType> target
        , string tooltip, string? defaultTooltip, Func<TTargetType, bool> predicate)
    {
        configuration.WithParameter(ConditionalControlTooltipParameters.ConditionalControlTooltipProperty
            , () => new ConditionalControlTooltipPropertyPayload(target.GetProperty(), propertyValue =>
            {
                // A DataType other than exactly TTargetType gives false, so a mismatched target
                // shows the default tooltip, or none, instead of having its values cast.
                if (propertyValue.DataType != typeof(TTargetType))
                    return false;
                // This uses Any, not All: with predicate x > 3, values [1, 5] give true because 5
                // passes, and an empty value list gives false.
                return propertyValue.ToTyped<TTargetType>().Values.Any(x => predicate(x));
            }
            , tooltip, defaultTooltip));
        return configuration;
    }

    /// <summary>
    /// Show a tooltip on the edited property when the objects instance of type <typeparamref name="TType"/>
    /// are disabled by the given <paramref name="predicate"/>
    /// </summary>
    /// <param name="configuration">this configuration of the object</param>
    /// <param name="tooltip">the tooltip shown when <paramref name="predicate"/> is true</param>
    /// <param name="defaultTooltip">the tooltip shown when <paramref name="predicate"/> is false — may be null</param>
    /// <param name="predicate">
    /// the predicate which should be true because it provides disabled state
    /// <typeparam name="TType">the data type of the object</typeparam>
    /// </param>
    public static PropertyConfiguration<TType> WithConditionalControlTooltip<TType>(this PropertyConfiguration<TType> configuration
        , string tooltip, string? defaultTooltip, Func<TType, bool> predicate)
    {
        // The selector ignores its object and the same string is passed as the fixed tooltip, so
        // the tooltip is shown both when every matching object passes and when no matching object
        // is present.
        return ConfigureObjectTooltip(configuration, _ => tooltip, tooltip, defaultTooltip, predicate);
    }

    /// <summary>
    /// Show a tooltip on the edited property when the objects instance of type <typeparamref name="TType"/>
    /// are disabled by the given <paramref name="predicate"/>
    /// </summary>
    /// <param name="configuration">this configuration of the object</param>
    /// <param name="tooltip">the function providing the tooltip of the object <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/></param>
    /// <param name="defaultTooltip">the tooltip shown when <paramref name="predicate"/> is false — may be null</param>
    /// <param name="predicate">
    /// the predicate which should be true because it provides disabled state
    /// <typeparam name="TType">the data type of the object</typeparam>
    /// </param>
    public static PropertyConfiguration<TType> WithConditionalControlTooltip<TType>(this PropertyConfiguration<TType> configuration
        , Func<TType, string> tooltip, string? defaultTooltip, Func<TType, bool> predicate)
    {
        // There is no fixed tooltip here: with no TType object present, the mutator falls back to
        // defaultTooltip, then to an empty string.
        return ConfigureObjectTooltip(configuration, tooltip, null, defaultTooltip, predicate);
    }

    static PropertyConfiguration<TType> ConfigureObjectTooltip<TType>(PropertyConfiguration<TType> configuration
        , Func<TType, string> tooltip, string? fixedTooltip, string? defaultTooltip, Func<TType, bool> predicate)
    {
        configuration.WithParameter(ConditionalControlTooltipParameters.ConditionalControlTooltipObject
            , () => new ConditionalControlTooltipObjectPayload(typeof(TType),
            instance =>
            {
                // If reached, a non-TType object fails the predicate, which makes the mutator's
                // All false and selects the default tooltip.
                if (instance is not TType objectOfTypeT)
                    return false;
                return predicate(objectOfTypeT);
            }
            , instance =>
            {
                // A non-TType object yields an empty string instead of calling the selector with
                // the wrong type.
                if (instance is not TType objectOfTypeT)
                    return string.Empty;
                // Differing results across objects make the mutator show defaultTooltip: a
                // selector returning names gives 'A' and 'B' for two objects, which are two
                // distinct values.
                return tooltip(objectOfTypeT);
            }
            , fixedTooltip
            , defaultTooltip));
        return configuration;
    }
}
