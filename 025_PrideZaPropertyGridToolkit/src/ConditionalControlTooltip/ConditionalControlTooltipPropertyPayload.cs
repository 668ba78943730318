/*
 * Immutable bundle for a property-based tooltip rule, read by
 * ConditionalControlTooltipPropertyMutator: Target locates the watched property's state in the
 * context, Predicate runs on that state's value, and the result picks Tooltip or DefaultTooltip.
 */
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalControlTooltip;

/// <summary>
/// Value of <see cref="ConditionalControlTooltipParameters.ConditionalControlTooltipProperty"/> — maps a target property
/// to the tooltip predicate applied to its <see cref="PropertyValue"/>.
/// </summary>
public sealed class ConditionalControlTooltipPropertyPayload
{
    /// <summary>
    /// The property whose value drives the tooltip of the owning property.
    /// </summary>
    public Property Target { get; }

    /// <summary>
    /// Evaluated against the target property's current <see cref="PropertyValue"/>
    /// returning true when tooltip should be applied, false otherwise.
    /// </summary>
    public Func<PropertyValue, bool> Predicate { get; }

    /// <summary>
    /// Tooltip to show when the <see cref="Predicate"/> is true.
    /// </summary>
    public string Tooltip { get; }

    /// <summary>
    /// Default tooltip to show when the <see cref="Predicate"/> is false. If null, the tooltip is empty.
    /// </summary>
    public string? DefaultTooltip { get; }

    /// <summary>
    /// Only defaultTooltip is nullable; tooltip is stored as given and shown verbatim when the
    /// predicate holds. The shown extension builds this inside the factory passed to WithParameter.
    /// </summary>
    public ConditionalControlTooltipPropertyPayload(Property target, Func<PropertyValue, bool> predicate, string tooltip, string? defaultTooltip)
    {
        Target = target;
        Predicate = predicate;
        Tooltip = tooltip;
        DefaultTooltip = defaultTooltip;
    }
}
