/*
 * Registers steel settings infrastructure in an IIdeaContainer: the steel JSON converters, and for
 * each steel settings root its metric, imperial and default factory providers plus the
 * project-settings API. RegisterSteelProjectSettings registers the JSON provider first, then calls
 * RegisterApiForProjectSettingsInternal once per root: SteelCommon and eight code-specific roots.
 * Every method returns the same container, so the calls can be chained.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.IoC;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using Newtonsoft.Json;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Extensions
{
	public static class SteelSettingsIdeaContainerExtensions
	{
		public static IIdeaContainer RegisterSteelConverters(this IIdeaContainer container)
		{
			JsonConverter[] steelConverters = SteelConvertersHelper.GetSteelConverters();
			// Each converter is registered under the JsonConverter service type by its concrete
			// type, with no name and a container-controlled lifetime. The instances from
			// GetSteelConverters are used only to read their types; the container creates its own.
			foreach (JsonConverter jsonConverter in steelConverters)
			{
				container.RegisterType(typeof(JsonConverter), jsonConverter.GetType(), null, TypeLifetimeManager.ContainerControlledLifetimeManager);
			}
			return container;
		}

		public static IIdeaContainer RegisterSteelProjectSettings(this IIdeaContainer container)
		{
			// The JSON provider is registered before any root. Each later call adds one root with
			// its three providers, e.g. SteelUS with SteelUSMetricFactoryProvider,
			// SteelUSImperialFactoryProvider and SteelUSFactoryProvider.
			return container.RegisterJsonProvider().RegisterApiForProjectSettingsInternal<SteelCommon, SteelMetricFactoryProvider, SteelImperialFactoryProvider, SteelFactoryProvider>().RegisterApiForProjectSettingsInternal<SteelEN, SteelENMetricFactoryProvider, SteelENImperialFactoryProvider, SteelENFactoryProvider>()
				.RegisterApiForProjectSettingsInternal<SteelRU, SteelRUMetricFactoryProvider, SteelRUImperialFactoryProvider, SteelRUFactoryProvider>()
				.RegisterApiForProjectSettingsInternal<SteelUS, SteelUSMetricFactoryProvider, SteelUSImperialFactoryProvider, SteelUSFactoryProvider>()
				.RegisterApiForProjectSettingsInternal<SteelAUS, SteelAUSMetricFactoryProvider, SteelAUSImperialFactoryProvider, SteelAUSFactoryProvider>()
				.RegisterApiForProjectSettingsInternal<SteelCAN, SteelCANMetricFactoryProvider, SteelCANImperialFactoryProvider, SteelCANFactoryProvider>()
				.RegisterApiForProjectSettingsInternal<SteelCHN, SteelCHNMetricFactoryProvider, SteelCHNImperialFactoryProvider, SteelCHNFactoryProvider>()
				.RegisterApiForProjectSettingsInternal<SteelHKG, SteelHKGMetricFactoryProvider, SteelHKGImperialFactoryProvider, SteelHKGFactoryProvider>()
				.RegisterApiForProjectSettingsInternal<SteelIND, SteelINDMetricFactoryProvider, SteelINDImperialFactoryProvider, SteelINDFactoryProvider>();
		}

		public static IIdeaContainer RegisterApiForProjectSettingsInternal<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>(this IIdeaContainer container) where TRoot : IRoot, new()where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>where TFactoryProvider : FactoryProvider<TRoot>
		{
			// The metric and imperial providers go only to RegisterFactoryProvider. The
			// project-settings API is registered against TRoot and TFactoryProvider alone.
			return container.RegisterFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>().RegisterApiForProjectSettings<TRoot, TFactoryProvider>();
		}
	}
}
