/*
 * Keeps registered presenter builders ordered by descending priority and asks them in that order
 * for each property or group, returning the first non-null presenter. If every builder returns
 * null, or none are registered, it throws ArgumentException, so builders must be registered before
 * Create is called.
 */
using System.Collections.Generic;

using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation
{
	internal class PresenterBuilderManager : IPresenterBuilder
	{
		public PresenterBuilderManager()
		{
		}

		#region fields

		/// <summary>
		/// Kept sorted highest priority first; both Create methods walk it front to back.
		/// </summary>
		private readonly List<(int priority, IPresenterBuilder builder)> _presenterBuilders
			= new List<(int priority, IPresenterBuilder builder)>();

		#endregion


		public void Register(IPresenterBuilder presenterBuilder, int priority)
		{
			Ensure.NotNull(presenterBuilder, nameof(presenterBuilder));
			// sort descending priority
			var foundIndex = _presenterBuilders.FindIndex(entry => entry.priority < priority);
			// Inserting before the first entry with a strictly lower priority puts equal
			// priorities after the existing ones, so earlier registrations win ties. For example,
			// with [10, 5], registering 5 gives [10, 5, 5] and registering 7 gives [10, 7, 5, 5].
			int insertIndex = foundIndex < 0 ? _presenterBuilders.Count : foundIndex;
			_presenterBuilders.Insert(insertIndex, (priority, presenterBuilder));
		}

		public IPropertyPresenter Create(Property property, PropertyDescriptor descriptor)
		{
			Ensure.NotNull(property, nameof(property));
			Ensure.NotNull(descriptor, nameof(descriptor));
			foreach (var item in _presenterBuilders)
			{
				var presenter = item.builder.Create(property, descriptor);
				if (presenter != null)
				{
					return presenter;
				}
			}
			throw new System.ArgumentException($"No presenter found for property '{property}'.");
		}

		public IGroupPresenter Create(Group group, GroupDescriptor descriptor)
		{
			Ensure.NotNull(group, nameof(group));
			foreach (var item in _presenterBuilders)
			{
				var presenter = item.builder.Create(group, descriptor);
				if (presenter != null)
				{
					return presenter;
				}
			}
			throw new System.ArgumentException($"No presenter found for grou '{group}'.");
		}
	}
}
