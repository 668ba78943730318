using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Layout;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Presentation
{
	/// <summary>
	/// Something that holds resources until it is destroyed.
	/// </summary>
	public interface IDestroyable
	{
		void Destroy();
	}

	/// <summary>
	/// Makes the presenters (controls) of properties and groups. Null means "not mine", so the
	/// next builder in priority order is asked.
	/// </summary>
	public interface IPresenterBuilder
	{
		IPropertyPresenter? Create(Property property, PropertyDescriptor descriptor);

		IGroupPresenter? Create(Group group, GroupDescriptor descriptor);
	}

	/// <summary>
	/// Makes presenters already connected to the grid's stores.
	/// </summary>
	public interface IPresenterFactory
	{
		IPropertyPresenter Create(Property property);

		IGroupPresenter Create(Group group);
	}

	/// <summary>
	/// What a view binds to: the current layout, layouts to come, and the presenter factory.
	/// </summary>
	public interface IPropertyGridController : IObservable<LayoutRoot>
	{
		LayoutRoot CurrentLayout { get; }

		IPresenterFactory PresenterFactory { get; }
	}
}

namespace PrideZa.PropertyGrid.Presentation.Properties
{
	/// <summary>
	/// A property control; it gets its store from the presenter factory.
	/// </summary>
	public interface IPropertyPresenter : IDestroyable
	{
		void SetStore(IPropertyPresenterStore store);
	}

	/// <summary>
	/// Untyped view of a property presenter store.
	/// </summary>
	public interface IPropertyPresenterStore
	{
		IPropertyPresenterActions Actions { get; }

		void Dispatch(object action);
	}

	/// <summary>
	/// The typed state of one property for its control, and the way back: actions dispatched to
	/// it reach the grid.
	/// </summary>
	public interface IPropertyPresenterStore<T> : IPropertyPresenterStore, IObservable<PropertyPresenterState<T>>
	{
		PropertyPresenterState<T> State { get; }
	}

	/// <summary>
	/// Services of the grid a control may use: data feeds and commands.
	/// </summary>
	public interface IPropertyPresenterActions
	{
		DataFeeds.IDataFeed<V> GetDataFeed<V>(DataFeeds.DataFeed dataFeed);

		void InvokeCommand(Commands.Command command, object payload, Action<Commands.CommandReply> onReply, System.Threading.CancellationToken cancellationToken);
	}
}

namespace PrideZa.PropertyGrid.Presentation.Groups
{
	/// <summary>
	/// A group header control.
	/// </summary>
	public interface IGroupPresenter : IDestroyable
	{
		void SetStore(IGroupPresenterStore store);
	}

	public interface IGroupPresenterStore : IObservable<GroupPresenterState>
	{
		GroupPresenterState State { get; }

		void Dispatch(object action);
	}
}
