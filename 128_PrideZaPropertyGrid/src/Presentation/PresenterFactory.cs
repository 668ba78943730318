/*
 * Creates presenters for properties and groups. It reads the descriptor from the connector, lets
 * the builder create the presenter, then attaches a presenter store that wraps the connector's
 * store for that property or group. Property stores are typed by the descriptor's presented value
 * type, which is known only at run time. For that reason a generic helper is closed over that type
 * through reflection and then invoked.
 */
using System.Reflection;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core;
using PrideZa.PropertyGrid.Core.Properties;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Presentation
{
	internal class PresenterFactory : IPresenterFactory
	{
		private readonly IPresenterBuilder _presenterBuilder;
		private readonly IConnector _connector;
		private static readonly MethodInfo _createPropertyPresenterStoreMethod;


		static PresenterFactory()
		{
			// Looked up once, as the open generic definition of
			// InitializePropertyPresenterInternal, and reused for every property.
			_createPropertyPresenterStoreMethod = typeof(PresenterFactory).GetMethod(
				nameof(InitializePropertyPresenterInternal),
				BindingFlags.NonPublic | BindingFlags.Instance);
		}


		internal PresenterFactory(IConnector connector, IPresenterBuilder presenterBuilder)
		{
			_connector = connector;
			_presenterBuilder = presenterBuilder;
		}


		public IPropertyPresenter Create(Property property)
		{
			PropertyDescriptor descriptor = _connector.GetDescriptor(property);
			var presenter = _presenterBuilder.Create(property, descriptor);
			InitializePropertyPresenter(property, descriptor, presenter);
			return presenter;
		}

		public IGroupPresenter Create(Group group)
		{
			GroupDescriptor descriptor = _connector.GetDescriptor(group);
			var presenter = _presenterBuilder.Create(group, descriptor);
			presenter.SetStore(new GroupPresenterStore(_connector.GetStore(group)));
			return presenter;
		}

		private void InitializePropertyPresenter(Property property, PropertyDescriptor descriptor, IPropertyPresenter presenter)
		{
			// For a descriptor whose PresentedValueType is double, this calls
			// InitializePropertyPresenterInternal<double>, which fetches an IPropertyStore<double>
			// and wraps it.
			_createPropertyPresenterStoreMethod
				.MakeGenericMethod(descriptor.PresentedValueType)
				.Invoke(this, new object[] { property, presenter });
		}

		private void InitializePropertyPresenterInternal<T>(Property property, IPropertyPresenter presenter)
		{
			IPropertyStore<T> store = _connector.GetStore<T>(property);
			presenter.SetStore(new PropertyPresenterStore<T>(store));
		}
	}
}
