/*
 * Shows or hides properties from a predicate over all context objects of a target type on each
 * values update. IsEnabled reports whether any property carries the when-all payload. Mutate then
 * decides per property whether the payload is active.
 */
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalVisibility
{
	/// <summary>
	/// Mutator that can handle <see cref="ConditionalVisibilityParameters.ConditionalVisibilityWhenAllObject" />.
	/// </summary>
	/// <remarks>
	/// Recommended to use via extension method <see cref="PropertyConfigurationExtension.MakeHiddenWhenAll{TType}(PropertyConfiguration{TType}, System.Func{TType, bool})" />.
	/// </remarks>
	public class ConditionalVisibilityWhenAllObjectMutator : ValuesUpdatedMutator
	{
		/// <inheritdoc />
		public override bool IsEnabled(IPropertyServiceContext context)
		{
			return context.Properties.Select(x => x.Value).Any(x => x.Parameters.Contains(ConditionalVisibilityParameters.ConditionalVisibilityWhenAllObject));
		}

		/// <inheritdoc />
		protected override IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
		{
			var output = new PropertyMutatorOutput();

			foreach (var kvp in context.Properties)
			{
				var parameters = kvp.Value.Parameters;
				if (parameters.TryGet(ConditionalVisibilityParameters.ConditionalVisibilityWhenAllObject, out var payload))
				{
					var targetType = payload.Target;
					var predicate = payload.Predicate;
					// Materialised once so that Count and Any read the same filtered list.
					var objectsOfTargetType = context.Objects.Where(x => targetType.IsInstanceOfType(x)).ToList();

					// With the negated predicate from MakeHiddenWhenAll, objects A and B that both
					// satisfy the user predicate make Any false, so isActive is true. With no
					// objects, isActive is false.
					bool isActive = objectsOfTargetType.Count > 0 && !objectsOfTargetType.Any(predicate);

					// When not active and the property also carries the per-object payload, it is
					// left out of the output.
					if (!isActive && parameters.Contains(ConditionalVisibilityParameters.ConditionalVisibilityObject))
					{
						// It's additionally hidden through individual instance
						continue;
					}

					var previousVisibility = parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
					parameters = parameters.Set(PropertyParameter.Visibility, previousVisibility.ChangeByForce(!isActive));
					output.Modify(kvp.Key, parameters);
				}
			}

			return output;
		}
	}
}
