/*
 * Immutable bundle for an object-type tooltip rule: the type that filters the edited objects, a
 * predicate that must hold for every filtered object, a per-object tooltip selector and two
 * fallback strings. When no object matches, ConditionalControlTooltipObjectMutator tries
 * FixedTooltip, then DefaultTooltip, then an empty string. When the predicate fails for some
 * object or the selected tooltips differ, it tries DefaultTooltip, then an empty string.
 */
namespace PrideZa.PropertyGrid.Toolkit.ConditionalControlTooltip;

/// <summary>
/// Value of <see cref="ConditionalControlTooltipParameters.ConditionalControlTooltipObject"/> — maps a target object type
/// to the tooltip predicate applied to the matching objects held in the <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>.
/// </summary>
public sealed class ConditionalControlTooltipObjectPayload
{
    /// <summary>
    /// The type of the target objects in the <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>
    /// whose state drives the tooltip of the owning property.
    /// </summary>
    public Type Target { get; }

    /// <summary>
    /// Evaluated against the objects of the <see cref="Target"/> type currently held in the
    /// <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>, returning true when their tooltip
    /// should be shown.
    /// </summary>
    public Func<object, bool> Predicate { get; }

    /// <summary>
    /// Returns the tooltip shown for a particular held object.
    /// </summary>
    public Func<object, string> Tooltip { get; }

    /// <summary>
    /// Tooltip which is used when no object of the <see cref="Target"/> type is held.
    /// </summary>
    public string? FixedTooltip { get; }

    /// <summary>
    /// Tooltip which is used when the predicate is false or mixed values of
    /// <see cref="Tooltip"/>
    /// are used in the current <see cref="PropertyGrid.Common.IPropertyServiceContext"/>.
    /// </summary>
    public string? DefaultTooltip { get; }

    /// <summary>
    /// Both fallback strings may be null; the shown extension supplies closures that return false
    /// and an empty string for objects that are not of the rule's type.
    /// </summary>
    public ConditionalControlTooltipObjectPayload(Type target, Func<object, bool> predicate, Func<object, string> tooltip, string? fixedTooltip, string? defaultTooltip)
    {
        Target = target;
        Predicate = predicate;
        Tooltip = tooltip;
        FixedTooltip = fixedTooltip;
        DefaultTooltip = defaultTooltip;
    }
}
