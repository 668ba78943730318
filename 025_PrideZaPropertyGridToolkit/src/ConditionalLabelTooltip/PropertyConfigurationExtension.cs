using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalLabelTooltip
{
	/// <summary>
	/// Extensions for easier use.
	/// </summary>
	public static class PropertyConfigurationExtension
	{
		/// <summary>
		/// Specify a tooltip to show on tooltip label when the predicate over target value is satisfied.
		/// </summary>
		/// <typeparam name="TType">The type of property grid entry with this configuration.</typeparam>
		/// <typeparam name="TTargetType">The type of the target property grid entry.</typeparam>
		/// <param name="configuration">Property grid entry with this configuration.</param>
		/// <param name="target">Target property grid entry, i.e. the property that has this configuration has a custom label tooltip depending on a value of this target.</param>
		/// <param name="tooltip">The actual tooltip to set when the <paramref name="predicate"/> is satisfied.</param>
		/// <param name="defaultTooltip">The default tooltip to set when the <paramref name="predicate"/> is not satisfied. If <see langword="null"/>, the default tooltip of other properties is not changed, i.e. works the same as <see cref="PropertyConfigurationExtension.WithLabelTooltip{TType}(PropertyConfiguration{TType}, string)" /> until the <paramref name="predicate"/> is satisfied.</param>
		/// <param name="predicate">Predicate deciding if a custom <paramref name="tooltip"/> should be set.</param>
		/// <returns><paramref name="configuration" /> with new setting,just to chain the calls on fluent API.</returns>
		/// <remarks>
		/// <para>This uses <see cref="ConditionalLabelTooltipParameters.ConditionalTooltipProperty" />.
		/// Need to call <see cref="ConditionalLabelTooltipPropertyMutator" />, otherwise will not have an effect.</para>
		/// <para>If the specified target property is more instances with mixed values, then the setup is considered satisfied when any of the values satisfies the predicate.</para>
		/// </remarks>
		public static PropertyConfiguration<TType> WithConditionalLabelTooltip<TType, TTargetType>
			(this PropertyConfiguration<TType> configuration, PropertyConfiguration<TTargetType> target, string tooltip, string defaultTooltip, Func<TTargetType, bool> predicate)
		{
			// target.GetProperty() runs inside the factory delegate, not when this method is
			// called.
			configuration.WithParameter(ConditionalLabelTooltipParameters.ConditionalTooltipProperty, () =>
				new ConditionalLabelTooltipPropertyPayload(target.GetProperty(),
				propertyValue =>
				{
					// This is an exact type comparison. Any other DataType, subtypes included,
					// selects the default tooltip.
					if (propertyValue.DataType != typeof(TTargetType))
					{
						return false; // this is not the type the predicate can be evaluated over => not satisfied the predicate
					}

					// Unlike the visibility rule, one matching value is enough. Example: values
					// {1, 7} with x > 5 give true. Empty Values give false.
					return propertyValue.ToTyped<TTargetType>().Values.Any(x => predicate(x));
				},
				tooltip,
				defaultTooltip));

			return configuration;
		}

		/// <summary>
		/// Makes a tooltip show on tooltip label when the predicate over the property grid entry object is satisfied.
		/// </summary>
		/// <typeparam name="TType">The type of property grid entry with this configuration.</typeparam>
		/// <param name="configuration">Property grid entry with this configuration.</param>
		/// <param name="tooltip">The actual tooltip to set when the <paramref name="predicate"/> is satisfied.</param>
		/// <param name="defaultTooltip">The default tooltip to set when the <paramref name="predicate"/> is not satisfied. If <see langword="null"/>, the default tooltip of other properties is not changed, i.e. works the same as <see cref="PropertyConfigurationExtension.WithLabelTooltip{TType}(PropertyConfiguration{TType}, string)" /> until the <paramref name="predicate"/> is satisfied.</param>
		/// <param name="predicate">Predicate deciding if a custom <paramref name="tooltip"/> should be set.</param>
		/// <returns><paramref name="configuration" /> with new setting, just to chain the calls on fluent API.</returns>
		/// <remarks>
		/// <para>This uses <see cref="ConditionalLabelTooltipParameters.ConditionalTooltipObject" />.
		/// Need to call <see cref="ConditionalLabelTooltipObjectMutator" />, otherwise will not have an effect.</para>
		/// <para>If there are more instances with mixed values, then the setup is not considered satisfied, i.e. the default tooltip is used.</para>
		/// </remarks>
		public static PropertyConfiguration<TType> WithConditionalLabelTooltip<TType>
			(this PropertyConfiguration<TType> configuration, string tooltip, string defaultTooltip, Func<TType, bool> predicate)
		{
			// Keyed by typeof(TType). The mutator requires this predicate to hold for every edited
			// object of that type.
			configuration.WithParameter(ConditionalLabelTooltipParameters.ConditionalTooltipObject, () =>
				new ConditionalLabelTooltipObjectPayload(typeof(TType),
				instance =>
				{
					// A null instance fails the pattern match and counts as not satisfied.
					if (instance is TType typedInstance)
					{
						return predicate(typedInstance);
					}

					return false; // this is not the type the predicate can be evaluated over => not satisfied the predicate
				},
				tooltip,
				defaultTooltip));

			return configuration;
		}
	}
}
