/*
 * Immutable pairing of a watched property and a read-only test; the property mutator uses Target
 * to find that property's state in the context and passes its value to Predicate.
 */
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability;

/// <summary>
/// Value of <see cref="ConditionalEditabilityParameters.ConditionalEditabilityProperty"/> — maps a target property
/// to the edit predicate applied to its <see cref="PropertyValue"/>.
/// </summary>
public sealed class ConditionalEditabilityPropertyPayload
{
    /// <summary>
    /// The property whose value drives the editability of the owning property.
    /// </summary>
    public Property Target { get; }

    /// <summary>
    /// Evaluated against the target property's current <see cref="PropertyValue"/>
    /// returning true when the owning property is read-only, false otherwise.
    /// </summary>
    public Func<PropertyValue, bool> Predicate { get; }

    /// <summary>
    /// Built inside the factory lambda that MakeEditableWhen passes to WithParameter; both
    /// arguments are stored as given.
    /// </summary>
    public ConditionalEditabilityPropertyPayload(Property target, Func<PropertyValue, bool> predicate)
    {
        Target = target;
        Predicate = predicate;
    }
}
