/*
 * Immutable pairing of an object type and a per-object read-only test. The object mutators keep
 * only the context objects for which Target.IsInstanceOfType is true and call Predicate on each of
 * them, so Predicate sees instances of Target or of types derived from it.
 */
namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability;

/// <summary>
/// Value of <see cref="ConditionalEditabilityParameters.ConditionalEditabilityObject"/> — maps a target object type
/// to the edit predicate applied to the matching objects held in the <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>.
/// </summary>
public sealed class ConditionalEditabilityObjectPayload
{
    /// <summary>
    /// The type of the target objects in the <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>
    /// whose state drives the editability of the owning property.
    /// </summary>
    public Type Target { get; }

    /// <summary>
    /// Evaluated against the objects of the <see cref="Target"/> type currently held in the
    /// <see cref="PropertyGrid.Common.IPropertyServiceContext.Objects"/>, returning true when the
    /// property should be read-only, false otherwise.
    /// </summary>
    public Func<object, bool> Predicate { get; }

    /// <summary>
    /// MakeEditableWhen and MakeEditableWhenAll build this from typeof(TType).
    /// </summary>
    public ConditionalEditabilityObjectPayload(Type target, Func<object, bool> predicate)
    {
        Target = target;
        Predicate = predicate;
    }
}
