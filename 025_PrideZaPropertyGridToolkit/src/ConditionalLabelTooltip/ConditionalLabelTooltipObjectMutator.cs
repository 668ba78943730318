using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalLabelTooltip
{
	/// <summary>
	/// Mutator that can handle <see cref="ConditionalLabelTooltipParameters.ConditionalTooltipObject" />.
	/// </summary>
	/// <remarks>
	/// Recommended to use via extension method <see cref="PropertyConfigurationExtension.WithConditionalLabelTooltip{TType}(PropertyConfiguration{TType}, string, string, Func{TType, bool})" />.
	/// Alternatively use extension method <see cref="PropertyConfigurationExtension.WithConditionalLabelTooltip{TType, TTargetType}(PropertyConfiguration{TType}, PropertyConfiguration{TTargetType}, string, string, Func{TTargetType, bool})"/> to conditionally set custom tooltip on label based on a predicate over another property grid entry object.
	/// </remarks>
	public class ConditionalLabelTooltipObjectMutator : ValuesUpdatedMutator
	{
		private readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.toolkit.conditionaltooltip.objectmutator");

		/// <inheritdoc />
		public override bool IsEnabled(IPropertyServiceContext context)
		{
			// Enabled only when at least one entry carries the object tooltip payload.
			var isEnabled = context.Properties.Select(x => x.Value).Any(x => x.Parameters.Contains(ConditionalLabelTooltipParameters.ConditionalTooltipObject));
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
				if (parameters.TryGet(ConditionalLabelTooltipParameters.ConditionalTooltipObject, out var payload))
				{
					var targetType = payload.Target;
					var predicate = payload.Predicate;

					// Later runs see the tooltip this mutator wrote, so the configured one is kept
					// on the first run.
					if (!parameters.Contains(ConditionalLabelTooltipParameters.ConfiguredTooltip))
					{
						parameters = parameters.Set(ConditionalLabelTooltipParameters.ConfiguredTooltip, parameters.Get(PropertyParameter.LabelTooltip, (object)string.Empty));
					}

					// Every object of the target type (subclasses included) must satisfy the
					// predicate. Example: two objects with one failing select the default. With no
					// objects of the type, All is true and the custom tooltip is set.
					if (context.Objects.Where(x => targetType.IsInstanceOfType(x)).All(x => predicate(x)))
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

					// The entry is reported on every run, whichever branch was taken.
					output.Modify(kvp.Key, parameters);
				}
			}

			return output;
		}
	}
}
