using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Presentation
{
	internal class PresenterBuilder : IPresenterBuilder
	{
		private readonly Dictionary<string, Func<IPropertyPresenter>> _factories = new Dictionary<string, Func<IPropertyPresenter>>();
		private readonly Func<IGroupPresenter> _groupPresenterFactory;


		public PresenterBuilder(Func<IGroupPresenter> groupPresenterFactory)
		{
			_groupPresenterFactory = groupPresenterFactory;
		}

		public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor)
		{
			if (_factories.TryGetValue(descriptor.ControlId, out Func<IPropertyPresenter> factory))
			{
				return factory();
			}
			// This throws instead of returning null, so when this builder is registered in
			// PresenterBuilderManager, the search stops here rather than moving on to
			// lower-priority builders.
			throw new ArgumentException();
		}

		public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
		{
			// The group and descriptor are ignored; each group receives its own presenter, as the
			// PresenterFactory sets that group's store on it.
			return _groupPresenterFactory();
		}
	}
}
