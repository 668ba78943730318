/*
 * Sets the read-only flag of each property that carries a 'when all' object rule, based on the
 * objects being edited. It keeps the objects that are instances of the rule's target type and
 * marks the property read-only as soon as the payload predicate holds for one of them. No target
 * lookup is needed, so every configured property is written to the output on each pass.
 */
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability;

/// <summary>
/// Value-updated mutator that toggles the edited property's <see cref="PropertyParameter.IsReadOnly"/>
/// parameter based on the target objects currently held in the <see cref="IPropertyServiceContext.Objects"/>.
/// The property becomes read-only if any object of the target type matches the predicate.
/// Only the 'editing' (configured) property is mutated; the target keeps the configuration
/// that the grid renders.
/// </summary>
public class ConditionalEditabilityWhenAllObjectMutator : ValuesUpdatedMutator
{
    readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.toolkit.conditionaleditabilitywhenall.objectmutator");

    /// <inheritdoc />
    public override bool IsEnabled(IPropertyServiceContext context)
    {
        bool isEnabled = context.Properties
            .Select(x => x.Value)
            .Any(x => x.Parameters.Contains(ConditionalEditabilityParameters.ConditionalEditabilityWhenAllObject));
        _logger.LogTrace($"IsEnabled: {isEnabled}");
        return isEnabled;
    }

    /// <inheritdoc />
    protected override IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
    {
        var output = new PropertyMutatorOutput();
        foreach (var (property, state) in context.Properties)
        {
            PropertyParameters parameters = state.Parameters;
            if (!parameters.TryGet(ConditionalEditabilityParameters.ConditionalEditabilityWhenAllObject, out var payload))
                continue;

            Type targetType = payload.Target;
            Func<object, bool> predicate = payload.Predicate;
            // Payloads built by MakeEditableWhenAll return true for an object the caller's test
            // rejects, so three matching objects with one rejected give read-only. With no
            // matching object, Any is false and the property stays editable.
            bool isReadOnly = context.Objects.Where(x => targetType.IsInstanceOfType(x))
                .Any(x => predicate(x));
            parameters = parameters.Set(PropertyParameter.IsReadOnly, isReadOnly);
            output.Modify(property, parameters);
        }
        return output;
    }
}
