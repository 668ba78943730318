using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid
{
	/// <summary>
	/// Registration side of a grid: what it is made of. Items with a higher priority come first;
	/// equal priorities keep their registration order.
	/// </summary>
	public interface IPropertyGridConfigurate
	{
		DelegateCommandHandler DelegateCommandHandler { get; }

		void RegisterDataTypeConverter(IDataTypeConverter converter);

		void RegisterPresenterBuilder(IPresenterBuilder presenterBuilder, int priority = int.MinValue);

		void RegisterPropertyMutator(IPropertyMutator mutator, int priority = int.MinValue);

		void RegisterPropertyValidator(IPropertyValidator validator, int priority = int.MinValue);

		void RegisterPropertyMetainfoSource(IPropertyMetainfoSource source);

		void RegisterGroupMetainfoSource(IGroupMetainfoSource source);

		void RegisterPropertyAccessor(PropertyAccessor accessor);

		void RegisterCommandHandler(ICommandHandler handler);

		void RegisterDataFeed<T>(DataFeed<T> dataFeed, IDataFeed<T> source);
	}

	/// <summary>
	/// A property grid: shows the common properties of a set of objects, lets them be edited
	/// through validators into the objects, and keeps their parameters up to date through
	/// mutators.
	/// </summary>
	public interface IPropertyGrid : IPropertyGridEvents, IPropertyGridConfigurate
	{
		IPropertyGridController Controller { get; }

		IReadOnlyList<object> Objects { get; }

		/// <summary>
		/// The current state, as mutators see it.
		/// </summary>
		IPropertyServiceContext Context { get; }

		void SetObjects(IEnumerable<object>? objects, RefreshMode refreshMode = RefreshMode.Full);

		void SetObjects(params object[] objects);

		void Refresh(RefreshMode refreshMode);

		void RaiseSignal(string signal);

		/// <summary>
		/// Writes <paramref name="value"/> into every object, as an edit in the grid does. False
		/// when it was refused.
		/// </summary>
		bool SetValue(Property property, object? value);
	}
}
