/*
 * Recomputes the read-only flag of every property that carries a property-based editability rule.
 * For each one it finds the target property's state in the same context, runs the rule's predicate
 * on that state's value and reports the owning property's updated parameters as a modification.
 */
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability;

/// <summary>
/// Value-updated mutator that toggles the edited property's <see cref="PropertyParameter.IsReadOnly"/>
/// parameter based on the target property's current value.
/// Only the 'editing' (configured) property is mutated; the target keeps the configuration
/// that the grid renders.
/// </summary>
public class ConditionalEditabilityPropertyMutator : ValuesUpdatedMutator
{
    readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.toolkit.conditionaleditability.propertymutator");

    /// <inheritdoc />
    public override bool IsEnabled(IPropertyServiceContext context)
    {
        bool isEnabled = context.Properties
            .Select(x => x.Value)
            .Any(x => x.Parameters.Contains(ConditionalEditabilityParameters.ConditionalEditabilityProperty));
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
            if (!parameters.TryGet(ConditionalEditabilityParameters.ConditionalEditabilityProperty, out var payload))
                continue;

            // When the target has no state in the context, the owning property is left out of the
            // output, so whatever IsReadOnly it carried stays in place.
            if (!context.Properties.TryGetValue(payload.Target, out var targetState))
                continue; // target must be known by the service

            // The predicate's result goes straight into IsReadOnly, so true locks the property.
            bool isReadOnly = payload.Predicate(targetState.Value);
            parameters = parameters.Set(PropertyParameter.IsReadOnly, isReadOnly);
            output.Modify(property, parameters);
        }
        return output;
    }
}
