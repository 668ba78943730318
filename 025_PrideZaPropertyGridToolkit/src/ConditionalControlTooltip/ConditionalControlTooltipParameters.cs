using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalControlTooltip;

/// <summary>
/// Provides parameter semantics for the conditional control tooltip feature package
/// </summary>
public static class ConditionalControlTooltipParameters
{
    /// <summary>
    /// Key-value for conditional control tooltip rules mapping a target property to the property which contains tooltip.
    /// It contains a <see cref="Func{T, TResult}"/> <see cref="Func{PropertyValue, Boolean}"/>
    /// which checks the <see cref="PropertyValue"/> of the target property and must be of the same type.
    /// </summary>
    public static readonly Parameter<ConditionalControlTooltipPropertyPayload> ConditionalControlTooltipProperty =
        new("conditionalcontroltooltip_property");

    /// <summary>
    /// Key-value for conditional control tooltip rules mapping a target object type
    /// to the property which contains tooltip.
    /// It contains a <see cref="Func{T, TResult}"/> <see cref="Func{Object, Boolean}"/>
    /// defining whether the tooltip is applied to the object, and <see cref="Func{T, TResult}"/> providing
    /// the tooltip to show.
    /// </summary>
    public static readonly Parameter<ConditionalControlTooltipObjectPayload> ConditionalControlTooltipObject =
        new("conditionalcontroltooltip_object");
}
