using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System;
using System.Linq;

namespace PrideZa.PropertyGrid.Toolkit.ConditionalVisibility
{
	/// <summary>
	/// Extensions for easier use.
	/// </summary>
	public static class PropertyConfigurationExtension
	{
		/// <summary>
		/// Make the property grid entry with this configuration hidden if the predicate over target value is satisfied.
		/// </summary>
		/// <typeparam name="TType">The type of property grid entry with this configuration.</typeparam>
		/// <typeparam name="TTargetType">The type of the target property grid entry.</typeparam>
		/// <param name="configuration">Property grid entry with this configuration.</param>
		/// <param name="target">Target property grid entry, i.e. the property that has this configuration is hidden based on a value of this target.</param>
		/// <param name="predicate">Predicate deciding if the <paramref name="configuration" /> should be hidden.</param>
		/// <returns><paramref name="configuration" /> with new setting,just to chain the calls on fluent API.</returns>
		/// <remarks>
		/// <para>This uses <see cref="ConditionalVisibilityParameters.ConditionalVisibilityProperty" />.
		/// Need to call <see cref="ConditionalVisibilityPropertyMutator" />, otherwise will not have an effect.</para>
		/// <para>If the specified target property is more instances with mixed values, then the setup is not considered satisfied, i.e. the property will be visible.</para>
		/// </remarks>
		public static PropertyConfiguration<TType> MakeHiddenWhen<TType, TTargetType>
			(this PropertyConfiguration<TType> configuration, PropertyConfiguration<TTargetType> target, Func<TTargetType, bool> predicate)
		{
			// target.GetProperty() runs inside the factory delegate, not when this method is
			// called.
			configuration.WithParameter(ConditionalVisibilityParameters.ConditionalVisibilityProperty, () =>
				new ConditionalVisibilityPropertyPayload(target.GetProperty(),
				propertyValue =>
				{
					// This is an exact type comparison, so a value whose DataType is a subtype of
					// TTargetType also lands here.
					if (propertyValue.DataType != typeof(TTargetType))
					{
						return true; // this is not the type the predicate can be evaluated over => not satisfied the predicate
					}

					// The double negation means all values satisfy the predicate. Example: values
					// {3, 5} with x > 4 give false, values {5, 6} give true. Empty Values give
					// true.
					return !propertyValue.ToTyped<TTargetType>().Values.Any(x => !predicate(x));
				}));

			return configuration;
		}

		/// <summary>
		/// Make the property grid entry with this configuration hidden if the predicate over the property grid entry object is satisfied.
		/// </summary>
		/// <typeparam name="TType">The type of property grid entry with this configuration.</typeparam>
		/// <param name="configuration">Property grid entry with this configuration.</param>
		/// <param name="predicate">Predicate deciding if the <paramref name="configuration" /> should be hidden.</param>
		/// <returns><paramref name="configuration" /> with new setting, just to chain the calls on fluent API.</returns>
		/// <remarks>
		/// <para>This uses <see cref="ConditionalVisibilityParameters.ConditionalVisibilityObject" />.
		/// Need to call <see cref="ConditionalVisibilityPropertyMutator" />, otherwise will not have an effect.</para>
		/// <para>If the specified target property is more instances with mixed values, then the setup is not considered satisfied, i.e. the property will be visible.</para>
		/// </remarks>
		public static PropertyConfiguration<TType> MakeHiddenWhen<TType>
			(this PropertyConfiguration<TType> configuration, Func<TType, bool> predicate)
		{
			// The payload is keyed by typeof(TType), so objects are matched against the entry's
			// own type.
			configuration.WithParameter(ConditionalVisibilityParameters.ConditionalVisibilityObject, () =>
				new ConditionalVisibilityObjectPayload(typeof(TType),
				instance =>
				{
					// The stored predicate is negated: true means this instance does not meet the
					// hide condition. A null instance fails the pattern match.
					if (instance is TType typedInstance)
					{
						return !predicate(typedInstance);
					}

					// Null and instances of other types count the same as failing the hide
					// condition.
					return true; // this is not the type the predicate can be evaluated over => not satisfied the predicate
				}));

			return configuration;
		}

		/// <summary>
		/// Make the property grid entry with this configuration hidden if the predicate over the property grid entry object is satisfied for all instances.
		/// </summary>
		/// <typeparam name="TType">The type of property grid entry with this configuration.</typeparam>
		/// <param name="configuration">Property grid entry with this configuration.</param>
		/// <param name="predicate">Predicate deciding if the <paramref name="configuration" /> should be hidden.</param>
		/// <returns><paramref name="configuration" /> with new setting, just to chain the calls on fluent API.</returns>
		/// <remarks>
		/// <para>This uses <see cref="ConditionalVisibilityParameters.ConditionalVisibilityWhenAllObject" />.
		/// Need to call <see cref="ConditionalVisibilityWhenAllObjectMutator" />, otherwise will not have an effect.</para>
		/// <para>If the specified target property is more instances with mixed values, then the setup is not considered satisfied, i.e. the property will be visible.</para>
		/// </remarks>
		public static PropertyConfiguration<TType> MakeHiddenWhenAll<TType>
			(this PropertyConfiguration<TType> configuration, Func<TType, bool> predicate)
		{
			// The payload is keyed by typeof(TType); the all-instances mutator evaluates it over
			// every edited object of that type.
			configuration.WithParameter(ConditionalVisibilityParameters.ConditionalVisibilityWhenAllObject, () =>
				new ConditionalVisibilityObjectPayload(typeof(TType),
				instance =>
				{
					if (instance is TType typedInstance)
					{
						// Example: the mutator hides the entry only if this returns false for
						// every object of the type, i.e. the hide condition holds for all of them.
						return !predicate(typedInstance);
					}

					return true; // this is not the type the predicate can be evaluated over => not satisfied the predicate
				}));

			return configuration;
		}

		/// <summary>
		/// Make the property grid entry with this configuration hidden if the predicate over the property grid entry scoped object is satisfied.
		/// </summary>
		/// <typeparam name="TType">The type of property grid entry with this configuration.</typeparam>
		/// <typeparam name="TType2">The type of property grid entry scoped object.</typeparam>
		/// <param name="configuration">Property grid entry with this configuration.</param>
		/// <param name="predicate">Predicate deciding if the <paramref name="configuration" /> should be hidden.</param>
		/// <param name="scope">Function that gets the actual instance to check the <paramref name="predicate" />.</param>
		/// <returns><paramref name="configuration" /> with new setting, just to chain the calls on fluent API.</returns>
		/// <remarks>
		/// <para>This uses <see cref="ConditionalVisibilityParameters.ConditionalVisibilityObject" />.
		/// Need to call <see cref="ConditionalVisibilityPropertyMutator" />, otherwise will not have an effect.</para>
		/// <para>If the specified target property is more instances with mixed values, then the setup is not considered satisfied, i.e. the property will be visible.</para>
		/// </remarks>
		public static PropertyConfiguration<TType> MakeHiddenWhen<TType, TType2>
			(this PropertyConfiguration<TType> configuration, Func<TType, bool> predicate, Func<TType2, TType> scope)
		{
			// The payload is keyed by TType2, the input type of scope, not by the entry's own
			// type.
			configuration.WithParameter(ConditionalVisibilityParameters.ConditionalVisibilityObject, () =>
				new ConditionalVisibilityObjectPayload(typeof(TType2),
				instance =>
				{
					// Only instances of TType2 reach scope; null and other types skip both scope
					// and predicate.
					if (instance is TType2 intermediaryInstance)
					{
						// Whatever scope returns, null included, is passed straight to the
						// predicate.
						var typedInstance = scope(intermediaryInstance);
						return !predicate(typedInstance);
					}

					return true; // this is not the type the predicate can be evaluated over => not satisfied the predicate
				}));

			return configuration;
		}
	}
}
