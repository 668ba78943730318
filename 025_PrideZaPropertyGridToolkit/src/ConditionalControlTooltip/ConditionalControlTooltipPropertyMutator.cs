/*
 * Recomputes the control tooltip of each property that carries a property-based tooltip rule. It
 * finds the target property's state in the same context and runs the rule's predicate on that
 * state's value. When the predicate is true it sets the rule's Tooltip; otherwise it sets
 * DefaultTooltip, or an empty string when that is null.
 */
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalControlTooltip;

/// <summary>
/// Value-updated mutator that toggles the property's <see cref="PropertyParameter.ControlTooltip"/> parameter
/// based on the target property's current value.
/// Only the 'editing' (configured) property is mutated; the target keeps the configuration
/// that the grid renders.
/// </summary>
public class ConditionalControlTooltipPropertyMutator : ValuesUpdatedMutator
{
    readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.toolkit.conditionalcontroltooltip.propertymutator");

    /// <inheritdoc />
    public override bool IsEnabled(IPropertyServiceContext context)
    {
        bool isEnabled = context.Properties
            .Select(x => x.Value)
            .Any(x => x.Parameters.Contains(ConditionalControlTooltipParameters.ConditionalControlTooltipProperty));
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
            if (!parameters.TryGet(ConditionalControlTooltipParameters.ConditionalControlTooltipProperty, out var payload))
                continue;
            // Without the target's state, the owning property is left out of the output and keeps
            // its previous tooltip.
            if (!context.Properties.TryGetValue(payload.Target, out var targetState))
                continue; // target must be known by the service

            if (payload.Predicate(targetState.Value))
            {
                parameters = parameters.Set(PropertyParameter.ControlTooltip, payload.Tooltip);
            }
            else if (payload.DefaultTooltip != null)
            {
                parameters = parameters.Set(PropertyParameter.ControlTooltip, payload.DefaultTooltip);
            }
            else
            {
                // Writing an empty string rather than skipping the Set replaces any tooltip the
                // parameters already carried.
                parameters = parameters.Set(PropertyParameter.ControlTooltip, string.Empty);
            }

            // All three branches reach this call, so every configured property whose target is
            // known is reported.
            output.Modify(property, parameters);
        }
        return output;
    }
}
