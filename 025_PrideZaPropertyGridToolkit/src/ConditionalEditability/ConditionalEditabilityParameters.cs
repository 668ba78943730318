using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability;

/// <summary>
/// Provides parameter semantics for the conditional editability feature package
/// </summary>
public static class ConditionalEditabilityParameters
{
    /// <summary>
    /// Key-value for conditional editability rules mapping a target property to the edit property.
    /// It contains a <see cref="Func{T, TResult}"/> <see cref="Func{PropertyValue, Boolean}"/>
    /// which checks the <see cref="PropertyValue"/> of the target property and must be of the same type.
    /// </summary>
    public static readonly Parameter<ConditionalEditabilityPropertyPayload> ConditionalEditabilityProperty =
        new("conditionaleditability_property");

    /// <summary>
    /// Key-value for conditional editability rules mapping a target object type to the edit property.
    /// It contains a <see cref="Func{T, TResult}"/> <see cref="Func{Object, Boolean}"/>
    /// which checks the target objects held in the <see cref="IPropertyServiceContext.Objects"/>
    /// that are of the <see cref="ConditionalEditabilityObjectPayload.Target"/> type.
    /// </summary>
    public static readonly Parameter<ConditionalEditabilityObjectPayload> ConditionalEditabilityObject =
        new("conditionaleditability_object");

    /// <summary>
    /// Key-value for conditional editability rules mapping a target object type to the edit property.
    /// It contains a <see cref="Func{T, TResult}"/> <see cref="Func{Object, Boolean}"/>
    /// which checks the target objects held in the <see cref="IPropertyServiceContext.Objects"/>
    /// that are of the <see cref="ConditionalEditabilityObjectPayload.Target"/> type.
    /// Then checks if all objects match the condition.
    /// </summary>
    public static readonly Parameter<ConditionalEditabilityObjectPayload> ConditionalEditabilityWhenAllObject =
        new("conditionaleditabilitywhenall_object");
}
