/*
 * Recomputes the control tooltip of every property that carries an object-based tooltip rule. It
 * keeps the context objects that are instances of the rule's target type. When the payload
 * predicate holds for all of them, the tooltip comes from ModifiedTooltip; otherwise it comes from
 * DefaultTooltip or is an empty string. Every configured property is written to the output on each
 * pass.
 */
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalControlTooltip;

/// <summary>
/// Value-updated mutator that toggles the property's <see cref="PropertyParameter.ControlTooltip"/> parameter
/// based on the target objects currently held in the <see cref="IPropertyServiceContext.Objects"/>.
/// When all matching objects satisfy the predicate it shows the fixed (or default) tooltip if no matching object is held,
/// the single shared tooltip of the matching objects when they agree,
/// or the default tooltip when they differ.
/// Otherwise it shows the default tooltip, or an empty tooltip if there is none.
/// </summary>
public class ConditionalControlTooltipObjectMutator : ValuesUpdatedMutator
{
    readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.toolkit.conditionalcontroltooltip.objectmutator");

    /// <inheritdoc />
    public override bool IsEnabled(IPropertyServiceContext context)
    {
        bool isEnabled = context.Properties
            .Select(x => x.Value)
            .Any(x => x.Parameters.Contains(ConditionalControlTooltipParameters.ConditionalControlTooltipObject));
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
            if (!parameters.TryGet(ConditionalControlTooltipParameters.ConditionalControlTooltipObject, out var payload))
                continue;

            Type targetType = payload.Target;
            Func<object, bool> predicate = payload.Predicate;
            // Materialised once because All enumerates it and ModifiedTooltip reads it again.
            object[] matchingObjects = context.Objects.Where(x => targetType.IsInstanceOfType(x)).ToArray();
            // All is true for an empty array, so with no matching object this branch is taken and
            // ModifiedTooltip uses the fixed tooltip.
            if (matchingObjects.All(x => predicate(x)))
            {
                parameters = parameters.Set(PropertyParameter.ControlTooltip, ModifiedTooltip(payload, matchingObjects));
            }
            else if (payload.DefaultTooltip != null)
            {
                parameters = parameters.Set(PropertyParameter.ControlTooltip, payload.DefaultTooltip);
            }
            else
            {
                parameters = parameters.Set(PropertyParameter.ControlTooltip, string.Empty);
            }

            output.Modify(property, parameters);
        }
        return output;
    }

    static string ModifiedTooltip(ConditionalControlTooltipObjectPayload payload, object[] matching)
    {
        if (matching.Length == 0)
        {
            // The fallback chain is FixedTooltip, then DefaultTooltip, then an empty string; the
            // per-object extension overload passes a null FixedTooltip, so its chain starts at
            // DefaultTooltip.
            return payload.FixedTooltip ?? payload.DefaultTooltip ?? string.Empty;
        }

        string[] selected = matching.Select(payload.Tooltip).Distinct().ToArray();
        // Distinct compares strings ordinally: selected tooltips ['Locked', 'Locked'] collapse to
        // 'Locked' and that is shown, while ['Locked', 'Open'] leave two values, so DefaultTooltip
        // or an empty string is shown instead.
        return selected.Length != 1 ? payload.DefaultTooltip ?? string.Empty : selected[0];
    }
}
