using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Newtonsoft.Json;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Extensions
{
	/// <summary>
	/// The registrations of <see cref="SteelSettingsIdeaContainerExtensions"/> for
	/// Microsoft.Extensions.DependencyInjection.
	/// </summary>
	public static class SteelSettingsServiceCollectionExtensions
	{
		/// <summary>
		/// The project settings of SteelCommon and the eight code roots, each read through the
		/// project's values in memory, the user's and the root's factory defaults, stored with the
		/// steel converters. Each root also gets the accessors SteelSettingsHelper initializes a
		/// project with: the user's values over the factory defaults, and the project's alone.
		/// </summary>
		public static IServiceCollection AddSteelProjectSettings(this IServiceCollection services)
		{
			foreach (JsonConverter converter in SteelConvertersHelper.GetSteelConverters())
			{
				services.TryAddEnumerable(ServiceDescriptor.Transient(typeof(JsonConverter), converter.GetType()));
			}

			services.TryAddTransient<JsonProvider>();
			return services
				.AddApiForProjectSettingsInternal<SteelCommon, SteelMetricFactoryProvider, SteelImperialFactoryProvider, SteelFactoryProvider>()
				.AddApiForProjectSettingsInternal<SteelEN, SteelENMetricFactoryProvider, SteelENImperialFactoryProvider, SteelENFactoryProvider>()
				.AddApiForProjectSettingsInternal<SteelRU, SteelRUMetricFactoryProvider, SteelRUImperialFactoryProvider, SteelRUFactoryProvider>()
				.AddApiForProjectSettingsInternal<SteelUS, SteelUSMetricFactoryProvider, SteelUSImperialFactoryProvider, SteelUSFactoryProvider>()
				.AddApiForProjectSettingsInternal<SteelAUS, SteelAUSMetricFactoryProvider, SteelAUSImperialFactoryProvider, SteelAUSFactoryProvider>()
				.AddApiForProjectSettingsInternal<SteelCAN, SteelCANMetricFactoryProvider, SteelCANImperialFactoryProvider, SteelCANFactoryProvider>()
				.AddApiForProjectSettingsInternal<SteelCHN, SteelCHNMetricFactoryProvider, SteelCHNImperialFactoryProvider, SteelCHNFactoryProvider>()
				.AddApiForProjectSettingsInternal<SteelHKG, SteelHKGMetricFactoryProvider, SteelHKGImperialFactoryProvider, SteelHKGFactoryProvider>()
				.AddApiForProjectSettingsInternal<SteelIND, SteelINDMetricFactoryProvider, SteelINDImperialFactoryProvider, SteelINDFactoryProvider>();
		}

		private static IServiceCollection AddApiForProjectSettingsInternal<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>(this IServiceCollection services)
			where TRoot : IRoot, new()
			where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TFactoryProvider : FactoryProvider<TRoot>
		{
			return services
				.AddFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>()
				.AddApiForProjectSettings<TRoot, TFactoryProvider>()
				.AddSharedSettingsAccessor<TRoot, WindowsUserProvider, TFactoryProvider>()
				.AddSharedSettingsAccessor<TRoot, InMemoryProvider>();
		}
	}
}
