/*
 * Registers the dependency-injection services for the detail settings forms: a single shared grid
 * options instance, a user provider, one form view model registration per code root, and the menu
 * options services. The method returns the same collection, so further registrations can be
 * chained.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers;
using PrideZa.DetailSharedSettings.UI.PropertyGridResources;
using PrideZa.DetailSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Services;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace PrideZa.DetailSharedSettings.UI.Extensions
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection RegisterAllConcreteFormViewModelsForBlackApp(
            this IServiceCollection serviceCollection)
        {
            serviceCollection.AddDefaultDetailSettingsGridOptions();
            serviceCollection.AddTransient<WindowsUserProvider>();

            // Each call pairs a root type with its metric, imperial and general factory providers,
            // form view model and resource type, in the positional order of
            // RegisterFormViewModel's type parameters.
            serviceCollection.RegisterFormViewModel<DetailCAN, DetailCANMetricFactoryProvider, DetailCANImperialFactoryProvider, DetailCANFactoryProvider, DetailCANSettingsFormViewModel, DetailCANResource>();
            serviceCollection.RegisterFormViewModel<DetailAASHTO, DetailAASHTOMetricFactoryProvider, DetailAASHTOImperialFactoryProvider, DetailAASHTOFactoryProvider, DetailAASHTOSettingsFormViewModel, DetailAASHTOResource>();
            serviceCollection.RegisterFormViewModel<DetailACI, DetailACIMetricFactoryProvider, DetailACIImperialFactoryProvider, DetailACIFactoryProvider, DetailACISettingsFormViewModel, DetailACIResource>();
            serviceCollection.RegisterFormViewModel<DetailAUS, DetailAUSMetricFactoryProvider, DetailAUSImperialFactoryProvider, DetailAUSFactoryProvider, DetailAUSSettingsFormViewModel, DetailAUSResource>();
            serviceCollection.RegisterFormViewModel<DetailEN, DetailENMetricFactoryProvider, DetailENImperialFactoryProvider, DetailENFactoryProvider, DetailENSettingsFormViewModel, DetailENResource>();

            // The concrete type is registered on its own and again as the implementation of
            // BaseMenuOptionsService, so both can be resolved. Being transient, each resolution
            // yields a new, separate instance.
            serviceCollection.AddTransient<ConcreteMenuOptionsService>();
            return serviceCollection.AddTransient<BaseMenuOptionsService, ConcreteMenuOptionsService>();
        }

        private static IServiceCollection AddDefaultDetailSettingsGridOptions
            (this IServiceCollection serviceCollection)
        {
            // TryAddSingleton adds nothing when a DetailSettingsGridOptions service is already
            // registered. An instance registered earlier by the host therefore wins, and repeated
            // calls do not create a second singleton.
            serviceCollection.TryAddSingleton<DetailSettingsGridOptions>(new DetailSettingsGridOptions());
            return serviceCollection;
        }
    }
}
