/*
 * Collects the fluent settings for one property of TType objects, then turns them into a
 * presentation descriptor and a data accessor. Builder calls only record state and return the same
 * instance, so they can be chained in any order. CreateDescriptor runs the recorded parameter
 * factories at that point and folds them into a PropertyParameters set. CreateAccessor pairs the
 * typed getter and optional setter with the property and with TType as the data type.
 */
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder
{
	/// <summary>
	/// Fluent set-up of one property of objects of type <typeparamref name="TType"/>. Parameters
	/// given as factories are evaluated when a grid first needs the property's descriptor.
	/// </summary>
	public class PropertyConfiguration<TType> : IPropertyConfiguration
	{
		/// <summary>
		/// Entries are kept in the order they were added. Each holds a factory, so a value can be
		/// computed when the descriptor is built rather than when it is configured.
		/// </summary>
		private readonly List<(IParameter Parameter, Func<object?> Value)> _parameters = new List<(IParameter, Func<object?>)>();

		private readonly Property _property;

		private readonly Func<object, object?> _getter;

		private Func<object, object?, SetResult>? _setter;

		private string _controlId;

		private Group _group = Group.NoGroup;

		private Type? _presentedValueType;

		private int? _sortingKey;

		internal PropertyConfiguration(Property property, Func<TType, object?> getter, Action<TType, object?>? setter, string controlId, int index)
		{
			_property = property;
			// Adapts the typed getter to the untyped form that PropertyAccessor takes; an instance
			// that is not a TType fails on this cast.
			_getter = instance => getter((TType)instance);
			// Without a setter, the accessor gets a null setter.
			_setter = setter == null ? null : ToSetter(setter);
			_controlId = controlId ?? string.Empty;
			Index = index;
		}

		internal int Index { get; }

		public Property GetProperty() => _property;

		public PropertyConfiguration<TType> WithName(string name) => WithParameter(PropertyParameter.DisplayName, name);

		public PropertyConfiguration<TType> WithName(Func<string> name) => WithParameter(PropertyParameter.DisplayName, name);

		/// <summary>
		/// The cast makes TValue object, which matches LabelTooltip's Parameter&lt;object&gt; type.
		/// </summary>
		public PropertyConfiguration<TType> WithTooltip(string tooltip) => WithParameter(PropertyParameter.LabelTooltip, (object)tooltip);

		public PropertyConfiguration<TType> WithTooltip(Func<string> tooltip)
		{
			Ensure.NotNull(tooltip, nameof(tooltip));
			// Wrapping the call in a lambda that returns object gives a Func<object>, so the
			// factory overload is chosen.
			return WithParameter(PropertyParameter.LabelTooltip, () => (object)tooltip());
		}

		public PropertyConfiguration<TType> WithControlTooltip(string tooltip) => WithParameter(PropertyParameter.ControlTooltip, (object)tooltip);

		public PropertyConfiguration<TType> WithGroup(GroupConfiguration group)
		{
			Ensure.NotNull(group, nameof(group));
			_group = group.Group;
			return this;
		}

		public PropertyConfiguration<TType> WithControl(string controlId)
		{
			_controlId = controlId ?? string.Empty;
			return this;
		}

		/// <summary>
		/// Shows the value as <paramref name="presentedValueType"/>, which the value must be
		/// assignable to.
		/// </summary>
		public PropertyConfiguration<TType> WithPresentedType(Type presentedValueType)
		{
			Ensure.NotNull(presentedValueType, nameof(presentedValueType));
			// For example, a value type of int passes with object, but string throws.
			if (!presentedValueType.IsAssignableFrom(_property.ValueType))
				throw new ArgumentException($"Values of '{_property}' ({_property.ValueType.Name}) cannot be shown as {presentedValueType.Name}.", nameof(presentedValueType));
			_presentedValueType = presentedValueType;
			return this;
		}

		public PropertyConfiguration<TType> WithSortingKey(int sortingKey)
		{
			_sortingKey = sortingKey;
			return this;
		}

		public PropertyConfiguration<TType> WithParameter<TValue>(Parameter<TValue> parameter, TValue value)
		{
			Ensure.NotNull(parameter, nameof(parameter));
			// The captured value is returned unchanged on every build.
			_parameters.Add((parameter, () => value));
			return this;
		}

		/// <summary>
		/// The value is made by <paramref name="factory"/> when the descriptor is made.
		/// </summary>
		public PropertyConfiguration<TType> WithParameter<TValue>(Parameter<TValue> parameter, Func<TValue> factory)
		{
			Ensure.NotNull(parameter, nameof(parameter));
			Ensure.NotNull(factory, nameof(factory));
			// The factory runs again on every CreateDescriptor call, and any exception it throws
			// surfaces there.
			_parameters.Add((parameter, () => factory()));
			return this;
		}

		public PropertyConfiguration<TType> WithAutomationId(string automationId) => WithParameter(PropertyParameter.AutomationId, automationId);

		public PropertyConfiguration<TType> AsReadOnly() => WithParameter(PropertyParameter.IsReadOnly, true);

		/// <summary>
		/// Writes edits through <paramref name="setter"/>, which gets the object and the edited
		/// value.
		/// </summary>
		public PropertyConfiguration<TType> WithSetter(Action<TType, object> setter)
		{
			Ensure.NotNull(setter, nameof(setter));
			// Adapts the setter to the nullable-value signature; a null edit reaches the caller's
			// setter as null.
			_setter = ToSetter((instance, value) => setter(instance, value!));
			return this;
		}

		PropertyDescriptor IPropertyConfiguration.CreateDescriptor()
		{
			PropertyParameters parameters = PropertyParameters.Empty;
			// Entries are applied in the order they were added, so the last one for a name wins.
			// For example, AsReadOnly() followed by WithParameter(IsReadOnly, false) yields false.
			// Set checks each non-null value against the parameter's type and throws
			// ArgumentException on a mismatch.
			foreach (var (parameter, value) in _parameters)
				parameters = parameters.Set(parameter, value());
			// With no explicit key, the registration index becomes the primary key: index 3 gives
			// SortingKey(3), while WithSortingKey(10) gives 10. The secondary key stays null in
			// both cases.
			return new PropertyDescriptor(_controlId, _group, _presentedValueType ?? _property.ValueType, new SortingKey(_sortingKey ?? Index), parameters);
		}

		PropertyAccessor IPropertyConfiguration.CreateAccessor()
		{
			return new PropertyAccessor(new DataType(typeof(TType)), _property, _getter, _setter);
		}

		private static Func<object, object?, SetResult> ToSetter(Action<TType, object?> setter)
		{
			return (instance, value) =>
			{
				// The result always reports success with the same instance, because the setter
				// changes it in place.
				setter((TType)instance, value);
				return SetResult.Success(instance);
			};
		}
	}

	/// <summary>
	/// What the builder needs of a property configuration whatever its type.
	/// </summary>
	internal interface IPropertyConfiguration
	{
		Property GetProperty();

		/// <summary>
		/// Runs the parameter factories again on each call.
		/// </summary>
		PropertyDescriptor CreateDescriptor();

		PropertyAccessor CreateAccessor();
	}
}
