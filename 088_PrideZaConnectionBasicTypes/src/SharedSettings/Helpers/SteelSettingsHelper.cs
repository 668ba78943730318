/*
 * Builds settings providers on Microsoft.Extensions.DependencyInjection and initializes a
 * project's steel settings for a design code. The Build methods compose service collections from
 * AddSteelProjectSettings and AddGeneralSettingsForApi. The cached variants swap in
 * CachedWindowsUserProvider, and the steel variants wrap the result in
 * SharedSettingsServiceProvider. InitializeProjectSettings and GetProjectSettingsKeys map a
 * CodeType to its steel root type, and both Eurocode codes share SteelEN. Initialization reads a
 * whole root through the user and factory providers, adjusts a few fields and writes the root into
 * the provider's in-memory store.
 */
using System;
using System.Collections.Generic;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.SharedSettings.Extensions;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.Diagnostics;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Helpers;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Helpers
{
	public static class SteelSettingsHelper
	{
		/// <summary>
		/// One logger serves all calls; InitializeProjectSettings uses it for debug messages and to
		/// name its operation scope.
		/// </summary>
		private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.basictypes.sharedsettings.helper", LoggerCreationOptions.None);

		public static ISharedSettingsProvider BuildDefaultSteelSharedSettingsProviderForApi()
		{
			// Only the steel project settings are registered here; unlike the cached variant, this
			// method does not call AddGeneralSettingsForApi.
			IServiceProvider serviceProvider = new ServiceCollection().AddSteelProjectSettings().BuildServiceProvider();
			return new SharedSettingsServiceProvider(serviceProvider);
		}

		public static ISharedSettingsProvider BuildCachedSteelSharedSettingsProviderForApi()
		{
			// AddSingleton has to come after AddGeneralSettingsForApi. When one service has
			// several registrations, Microsoft.Extensions.DependencyInjection resolves the last
			// one, so WindowsUserProvider resolves to CachedWindowsUserProvider.
			IServiceProvider serviceProvider = new ServiceCollection().AddSteelProjectSettings().AddGeneralSettingsForApi()
				.AddSingleton<WindowsUserProvider, CachedWindowsUserProvider>()
				.BuildServiceProvider();
			return new SharedSettingsServiceProvider(serviceProvider);
		}

		public static IServiceProvider BuildDefaultGeneralSettingsForApi()
		{
			return new ServiceCollection().AddGeneralSettingsForApi().BuildServiceProvider();
		}

		public static IServiceProvider BuildCachedGeneralSettingsForApi()
		{
			// Uses the same last-registration override as
			// BuildCachedSteelSharedSettingsProviderForApi, but without the steel roots.
			return new ServiceCollection().AddGeneralSettingsForApi().AddSingleton<WindowsUserProvider, CachedWindowsUserProvider>().BuildServiceProvider();
		}

		public static IServiceCollection AddGeneralSettingsForApi(this IServiceCollection serviceProvider)
		{
			// Registers the GeneralSettings factory providers, then one accessor per provider
			// combination: factory, metric and imperial each alone, the Windows user provider
			// alone, user with factory, and unsaved-changes with user and factory.
			// WeldSettingsHelper.GetWeldSizeStep requests the user-with-factory combination.
			return serviceProvider.AddWindowsUserProvider().AddFactoryProvider<GeneralSettings, GeneralSettingsMetricFactoryProvider, GeneralSettingsImperialFactoryProvider, GeneralSettingsFactoryProvider>().AddSharedSettingsAccessor<GeneralSettings, GeneralSettingsFactoryProvider>().AddSharedSettingsAccessor<GeneralSettings, GeneralSettingsMetricFactoryProvider>()
				.AddSharedSettingsAccessor<GeneralSettings, GeneralSettingsImperialFactoryProvider>()
				.AddSharedSettingsAccessor<GeneralSettings, WindowsUserProvider>()
				.AddSharedSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>()
				.AddSharedSettingsAccessor<GeneralSettings, WindowUnsavedChangesProvider, WindowsUserProvider, GeneralSettingsFactoryProvider>();
		}

		public static SortedSet<KeyWithType> GetProjectSettingsKeys(CodeType codeType, ProjectSettingsSerializerHelper projectSettingsSerializerHelper)
		{
			// Both Eurocode codes share SteelEN; for example, CodeType.Aisc360 returns the keys of
			// SteelUS. SteelCommon is never selected, and any other code throws
			// NotSupportedException.
			return codeType switch
			{
				CodeType.Eurocode_1993 => projectSettingsSerializerHelper.GetKeys<SteelEN>(), 
				CodeType.EurocodeNationalAnnex => projectSettingsSerializerHelper.GetKeys<SteelEN>(), 
				CodeType.Aisc360 => projectSettingsSerializerHelper.GetKeys<SteelUS>(), 
				CodeType.CSA_S16 => projectSettingsSerializerHelper.GetKeys<SteelCAN>(), 
				CodeType.AS4100 => projectSettingsSerializerHelper.GetKeys<SteelAUS>(), 
				CodeType.HKG => projectSettingsSerializerHelper.GetKeys<SteelHKG>(), 
				CodeType.IND => projectSettingsSerializerHelper.GetKeys<SteelIND>(), 
				CodeType.GB50017 => projectSettingsSerializerHelper.GetKeys<SteelCHN>(), 
				CodeType.SP16_13330_2010 => projectSettingsSerializerHelper.GetKeys<SteelRU>(), 
				_ => throw new NotSupportedException("Invalid design code"), 
			};
		}

		public static void InitializeProjectSettings(CodeType designCode, ISharedSettingsProvider projectSettingsProvider, Dictionary<Key, object> projectSettings, MaterialDefaults materialDefaults)
		{
			ideaLogger.LogDebug("Initializing project settings for design code {DesignCode}", designCode);
			// Uses the same code-to-root mapping as GetProjectSettingsKeys, but an unmapped code
			// throws NotImplementedException instead of NotSupportedException.
			switch (designCode)
			{
			case CodeType.EurocodeNationalAnnex:
			case CodeType.Eurocode_1993:
				InitializeProjectSettings<SteelEN, Models.FactorySettings.SteelENFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
				break;
			case CodeType.Aisc360:
				InitializeProjectSettings<SteelUS, Models.FactorySettings.SteelUSFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
				break;
			case CodeType.CSA_S16:
				InitializeProjectSettings<SteelCAN, Models.FactorySettings.SteelCANFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
				break;
			case CodeType.AS4100:
				InitializeProjectSettings<SteelAUS, Models.FactorySettings.SteelAUSFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
				break;
			case CodeType.SP16_13330_2010:
				InitializeProjectSettings<SteelRU, Models.FactorySettings.SteelRUFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
				break;
			case CodeType.GB50017:
				InitializeProjectSettings<SteelCHN, Models.FactorySettings.SteelCHNFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
				break;
			case CodeType.IND:
				InitializeProjectSettings<SteelIND, Models.FactorySettings.SteelINDFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
				break;
			case CodeType.HKG:
				InitializeProjectSettings<SteelHKG, Models.FactorySettings.SteelHKGFactoryProvider>(projectSettingsProvider, projectSettings, materialDefaults);
				break;
			default:
				throw new NotImplementedException();
			}
		}

		private static void InitializeProjectSettings<TRoot, TFactoryProvider>(ISharedSettingsProvider projectSettingsProvider, Dictionary<Key, object> projectSettings, MaterialDefaults materialDefaults) where TRoot : Steel, new()where TFactoryProvider : FactoryProvider<TRoot>
		{
			// Log entries inside the block belong to an operation named after the root type, e.g.
			// InitProjectSettings(SteelUS).
			using (ideaLogger.PushOperation("InitProjectSettings(" + typeof(TRoot).Name + ")"))
			{
				ISettings<TRoot> userSettingsAccessor = projectSettingsProvider.GetSettingsAccessor<TRoot, WindowsUserProvider, TFactoryProvider>();
				ideaLogger.LogDebug("Fetching root");
				// The identity selector fetches the whole root from the accessor built on the
				// Windows user and factory providers.
				TRoot root2 = userSettingsAccessor.Fetch((TRoot root) => root);
				// DateTime.Now stamps the local time of initialization. The selected region is
				// then reset to NoRegion, whatever the fetched value was.
				root2.Project.ProjectIdentification.ProjectDate = DateTime.Now;
				root2.Elteza.Ember.SelectedRegion = Models.Hierarchy.EltezaModels.EltezaEmberDefaults.NoRegion();
				// A null materialDefaults keeps the material defaults the fetched root already
				// holds.
				if (materialDefaults != null)
				{
					ideaLogger.LogDebug("Applying provided materials");
					root2.Materials.MaterialDefaults = materialDefaults;
				}
				ISettings<TRoot> settingsAccessor = projectSettingsProvider.GetSettingsAccessor<TRoot, InMemoryProvider>();
				InMemoryProvider inMemoryProvider = projectSettingsProvider.GetInMemoryProvider();
				// A non-null dictionary replaces the in-memory provider's store, so the caller's
				// dictionary receives the written settings; any entries it held are dropped by
				// Clear below.
				if (projectSettings != null)
				{
					inMemoryProvider.SharedSettings = projectSettings;
				}
				// Clearing before Write leaves only the keys written for this root. With a null
				// projectSettings, the provider's existing store is cleared instead.
				inMemoryProvider.SharedSettings.Clear();
				ideaLogger.LogDebug("Writing settings");
				settingsAccessor.Write((TRoot root) => root, root2, inMemoryProvider);
			}
		}
	}
}
