using System;
using System.Linq.Expressions;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Utils;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.Models;

namespace PrideZa.SharedSettings.UI.Extensions
{
	public static class SectionBuilderExtensions
	{
		/// <summary>
		/// A section that is its own only group: its rows sit right under the section title.
		/// </summary>
		public static SharedSettingsGroup<T> AddSectionWithSingleGroup<T>(this SectionBuilder<T> category, string title)
		{
			Ensure.NotNull(category, nameof(category));
			return category.AddSection(title).AsSingleGroup();
		}
	}

	public static class SharedSettingsGroupExtensions
	{
		/// <summary>
		/// A computed row (such as a combo box built from an enum) standing for the one settings
		/// value <paramref name="dependency"/> leads to, with its types given explicitly.
		/// </summary>
		public static PropertyConfiguration<T> AddProperty<T, TValue, TDependency>(this SharedSettingsGroup<T> group, Expression<Func<T, TValue>> getter, Expression<Func<T, TDependency>> dependency)
		{
			Ensure.NotNull(group, nameof(group));
			Ensure.NotNull(dependency, nameof(dependency));
			var boxed = Expression.Lambda<Func<T, object>>(Expression.Convert(dependency.Body, typeof(object)), dependency.Parameters);
			return group.AddProperty(getter, boxed);
		}
	}

	public static class ServiceCollectionExtensions
	{
		/// <summary>
		/// Registers the settings form of one root: its factory defaults (metric, imperial and the
		/// provider choosing between them), its accessor over the user's file and the defaults,
		/// the grid resource laying it out and the form's view model.
		/// </summary>
		public static IServiceCollection RegisterFormViewModel<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TFormViewModel, TResource>(this IServiceCollection services)
			where TRoot : IRoot, new()
			where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TFactoryProvider : FactoryProvider<TRoot>
			where TFormViewModel : class
			where TResource : SettingsPropertyGridResource<TRoot>
		{
			Ensure.NotNull(services, nameof(services));
			services.AddFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>();
			services.AddSharedSettingsAccessor<TRoot, WindowsUserProvider, TFactoryProvider>();
			services.AddTransient<TResource>();
			services.AddTransient<SettingsPropertyGridResource<TRoot>, TResource>();
			return services.AddTransient<TFormViewModel>();
		}
	}
}
