/*
 * Shows or hides properties from another property's value on each values update. IsEnabled reports
 * whether any property carries the visibility property payload. Mutate finds that payload's target
 * in the same property map and passes the target's value to the predicate. It then feeds the
 * negated result into ChangeByForce on the current visibility.
 */
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalVisibility
{
	/// <summary>
	/// Mutator that can handle <see cref="ConditionalVisibilityParameters.ConditionalVisibilityProperty" />.
	/// </summary>
	/// <remarks>
	/// Recommended to use via extension method <see cref="PropertyConfigurationExtension.MakeHiddenWhen{TType, TTargetType}(PropertyConfiguration{TType}, PropertyConfiguration{TTargetType}, System.Func{TTargetType, bool})" />.
	/// </remarks>
	public class ConditionalVisibilityPropertyMutator : ValuesUpdatedMutator
	{
		private readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.toolkit.conditionalvisibility.propertymutator");

		/// <inheritdoc />
		public override bool IsEnabled(IPropertyServiceContext context)
		{
			var isEnabled = context.Properties.Select(x => x.Value).Any(x => x.Parameters.Contains(ConditionalVisibilityParameters.ConditionalVisibilityProperty));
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
				// When the target property is absent from the context, the && stops here and the
				// property is left out of the output.
				if (parameters.TryGet(ConditionalVisibilityParameters.ConditionalVisibilityProperty, out var payload) &&
					context.Properties.TryGetValue(payload.Target, out var targetPropertyState))
				{
					// With MakeHiddenWhen, values {1, 2} under x > 0 give true. Values {1, -1}
					// give false, and an empty value list gives true.
					var isActive = payload.Predicate(targetPropertyState.Value);

					// A property with no visibility set yet starts from Visible.
					var previousVisibility = parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
					parameters = parameters.Set(PropertyParameter.Visibility, previousVisibility.ChangeByForce(!isActive));
					output.Modify(kvp.Key, parameters);
				}
			}

			return output;
		}
	}
}
