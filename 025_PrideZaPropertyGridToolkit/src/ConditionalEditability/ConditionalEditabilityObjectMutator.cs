/*
 * Sets the read-only flag of properties from the objects shown in the grid on each values update.
 * IsEnabled reports whether any property carries the editability object payload. Mutate tests that
 * payload's predicate on the context objects of its target type and writes the result as
 * IsReadOnly.
 */
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalEditability
{
	/// <summary>
	/// Mutator that can handle <see cref="ConditionalEditabilityParameters.ConditionalEditabilityObject" />.
	/// </summary>
	/// <remarks>
	/// Recommended to use via extension method <see cref="ConditionalEditabilityGridEntryConfigurationExtension.WithReadOnly{TType}(GridEntryConfiguration{TType}, Func{TType, bool})" />.
	/// </remarks>
	public class ConditionalEditabilityObjectMutator : ValuesUpdatedMutator
	{
		private readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.toolkit.conditionaleditability.objectmutator");

		/// <inheritdoc />
		public override bool IsEnabled(IPropertyServiceContext context)
		{
			var isEnabled = context.Properties.Select(x => x.Value).Any(x => x.Parameters.Contains(ConditionalEditabilityParameters.ConditionalEditabilityObject));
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
				if (parameters.TryGet(ConditionalEditabilityParameters.ConditionalEditabilityObject, out var payload))
				{
					var targetType = payload.Target;
					var predicate = payload.Predicate;

					// All is true on an empty sequence, so with no object of the target type the
					// property becomes read-only. With two matching objects where the predicate
					// gives true and false, the result is false and the property is editable.
					bool readOnly = context.Objects.Where(x => targetType.IsInstanceOfType(x)).All(x => predicate(x));
					parameters = parameters.Set(PropertyParameter.IsReadOnly, readOnly);
					output.Modify(kvp.Key, parameters);
				}
			}

			// Properties without the payload get no entry in the output.
			return output;
		}
	}
}
