using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalLabelTooltip
{
	/// <summary>
	/// Mutator that can handle <see cref="ConditionalLabelTooltipParameters.ConditionalTooltipProperty" />.
	/// </summary>
	/// <remarks>
	/// Recommended to use via extension method <see cref="PropertyConfigurationExtension.WithConditionalLabelTooltip{TType, TTargetType}(PropertyConfiguration{TType}, PropertyConfiguration{TTargetType}, string, string, System.Func{TTargetType, bool})" />.
	/// Alternatively use extension method <see cref="PropertyConfigurationExtension.WithConditionalLabelTooltip{TType}(PropertyConfiguration{TType}, string, string, Func{TType, bool})"/> to conditionally set custom tooltip on label based on a predicate over object of this property grid entry.
	/// </remarks>
	public class ConditionalLabelTooltipPropertyMutator : ValuesUpdatedMutator
	{
		private readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.toolkit.conditionallabeltooltip.propertymutator");

		/// <inheritdoc />
		public override bool IsEnabled(IPropertyServiceContext context)
		{
			// Enabled only when at least one entry carries the property tooltip payload.
			var isEnabled = context.Properties.Select(x => x.Value).Any(x => x.Parameters.Contains(ConditionalLabelTooltipParameters.ConditionalTooltipProperty));
			_logger.LogTrace($"IsEnabled: {isEnabled}");
			return isEnabled;
		}

		/// <inheritdoc />
		protected override IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
		{
			var output = new PropertyMutatorOutput();

			foreach (var kvp in context.Properties)
			{
				var parameters = kvp.Value.Parameters;
				// If the target property is not among the context properties, the entry is skipped
				// and its tooltip stays as it was.
				if (parameters.TryGet(ConditionalLabelTooltipParameters.ConditionalTooltipProperty, out var payload) &&
					context.Properties.TryGetValue(payload.Target, out var targetPropertyState))
				{
					// Later runs see the tooltip this mutator wrote, so the configured one is kept
					// on the first run.
					if (!parameters.Contains(ConditionalLabelTooltipParameters.ConfiguredTooltip))
					{
						parameters = parameters.Set(ConditionalLabelTooltipParameters.ConfiguredTooltip, parameters.Get(PropertyParameter.LabelTooltip, (object)string.Empty));
					}

					// The predicate sees the target's whole value. The extension-built predicate
					// is satisfied when any single value matches.
					if (payload.Predicate(targetPropertyState.Value))
					{
						parameters = parameters.Set(PropertyParameter.LabelTooltip, payload.Tooltip);
					}
					else if (payload.DefaultTooltip != null)
					{
						// An empty default string is also written here, because only null is
						// checked.
						parameters = parameters.Set(PropertyParameter.LabelTooltip, payload.DefaultTooltip);
					}
					else
					{
						// With no default, the label tooltip goes back to the configured one.
						parameters = parameters.Set(PropertyParameter.LabelTooltip, parameters.Get(ConditionalLabelTooltipParameters.ConfiguredTooltip));
					}

					// The entry is reported on every run, even if the tooltip did not change.
					output.Modify(kvp.Key, parameters);
				}
			}

			return output;
		}
	}
}
