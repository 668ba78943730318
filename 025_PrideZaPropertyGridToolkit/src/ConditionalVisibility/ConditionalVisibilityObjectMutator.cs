using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalVisibility
{
	/// <summary>
	/// Mutator that can handle <see cref="ConditionalVisibilityParameters.ConditionalVisibilityObject" />.
	/// </summary>
	/// <remarks>
	/// Recommended to use via extension method <see cref="PropertyConfigurationExtension.MakeHiddenWhen{TType}(Builder.PropertyConfiguration{TType}, System.Func{TType, bool})" />.
	/// The property stays visible only while every object of the target type passes the payload
	/// predicate (does not meet the hide condition); one object meeting it hides the property.
	/// </remarks>
	public class ConditionalVisibilityObjectMutator : ValuesUpdatedMutator
	{
		/// <inheritdoc />
		public override bool IsEnabled(IPropertyServiceContext context)
		{
			return context.Properties.Select(x => x.Value).Any(x => x.Parameters.Contains(ConditionalVisibilityParameters.ConditionalVisibilityObject));
		}

		/// <inheritdoc />
		protected override IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
		{
			var output = new PropertyMutatorOutput();

			foreach (var kvp in context.Properties)
			{
				var parameters = kvp.Value.Parameters;
				if (parameters.TryGet(ConditionalVisibilityParameters.ConditionalVisibilityObject, out var payload))
				{
					var targetType = payload.Target;
					var predicate = payload.Predicate;

					bool isVisible = context.Objects.Where(x => targetType.IsInstanceOfType(x)).All(x => predicate(x));

					var previousVisibility = parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
					parameters = parameters.Set(PropertyParameter.Visibility, previousVisibility.ChangeByForce(isVisible));
					output.Modify(kvp.Key, parameters);
				}
			}

			return output;
		}
	}
}
