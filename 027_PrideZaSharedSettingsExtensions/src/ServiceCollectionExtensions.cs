/*
 * Registers typed settings accessors with Microsoft dependency injection. Each accessor is a keyed
 * transient ISettings<TRoot> built from an ordered list of provider types, and it is resolved by
 * the name UseProvidersAttribute.GetName makes from those types. The public methods compose
 * provider stacks by registering each provider they need and then an accessor over them. Every
 * method first adds the shared infrastructure through TryAdd calls, so calling several of them, or
 * one of them twice, leaves one registration of each infrastructure service.
 */
namespace PrideZa.SharedSettings.Extensions
{
    using System;
    using System.Linq;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.DependencyInjection.Extensions;
    using Newtonsoft.Json;
    using PrideZa.SharedSettings.Attributes;
    using PrideZa.SharedSettings.Converters;
    using PrideZa.SharedSettings.Models;
    using PrideZa.SharedSettings.Providers;
    using PrideZa.SharedSettings.Services;

    /// <summary>
    /// The registrations of <see cref="IdeaContainerExtensions"/> for
    /// Microsoft.Extensions.DependencyInjection. An accessor is a keyed service named after its
    /// providers (see <see cref="UseProvidersAttribute.GetName"/>); a later registration of a type
    /// wins over an earlier one when one object is resolved.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// The order of the type arguments is the order the providers are handed to Settings, and
        /// it also determines the key the accessor is registered under.
        /// </summary>
        public static IServiceCollection AddSharedSettingsAccessor<TRoot, TProvider>(this IServiceCollection services)
            where TRoot : IRoot, new()
            where TProvider : class, IReadOnlyProvider
        {
            return services.AddSharedSettingsAccessorInternal<TRoot>(typeof(TProvider));
        }

        public static IServiceCollection AddSharedSettingsAccessor<TRoot, TProvider1, TProvider2>(this IServiceCollection services)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
        {
            return services.AddSharedSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2));
        }

        public static IServiceCollection AddSharedSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>(this IServiceCollection services)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
        {
            return services.AddSharedSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2), typeof(TProvider3));
        }

        public static IServiceCollection AddSharedSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3, TProvider4>(this IServiceCollection services)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
            where TProvider4 : class, IReadOnlyProvider
        {
            return services.AddSharedSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2), typeof(TProvider3), typeof(TProvider4));
        }

        /// <summary>
        /// The user's file provider, as <see cref="WindowsUserProvider"/> and <see cref="IProvider"/>,
        /// with the layer of a settings window's unsaved changes above it.
        /// </summary>
        public static IServiceCollection AddWindowsUserProvider(this IServiceCollection services)
        {
            services.AddSharedSettingsServices();
            services.TryAddTransient<FileProvider>();
            // A singleton, so every WindowsUserProvider resolved from this container shares one
            // instance of the unsaved-changes layer.
            services.TryAddSingleton<WindowUnsavedChangesProvider>();
            // Registered both as IProvider and as its own type, because an accessor resolves each
            // provider by the concrete type it was named with.
            services.AddTransient<IProvider, WindowsUserProvider>();
            return services.AddTransient<WindowsUserProvider>();
        }

        /// <summary>
        /// The root's metric and imperial defaults (one instance each), the factory provider that
        /// picks between them, and the general settings it reads the unit system from.
        /// </summary>
        public static IServiceCollection AddFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>(this IServiceCollection services)
            where TRoot : IRoot, new()
            where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
            where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
            where TFactoryProvider : FactoryProvider<TRoot>
        {
            services.AddSharedSettingsServices();
            // TryAddSingleton keeps the first registration of each defaults type, so only one
            // metric and one imperial instance exist per container.
            services.TryAddSingleton<TMetricFactoryProvider>();
            services.TryAddSingleton<TImperialFactoryProvider>();

            // GeneralSettings
            services.AddWindowsUserProvider();
            // The general settings accessor reads the user's file first, then falls back to these
            // metric defaults.
            services.TryAddSingleton<GeneralSettingsMetricFactoryProvider>();
            services.AddSharedSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsMetricFactoryProvider>();

            // Registered under FactoryProvider<TRoot> and also as its own type, so an accessor
            // keyed by TFactoryProvider can resolve it.
            services.AddTransient<FactoryProvider<TRoot>, TFactoryProvider>();
            return services.AddTransient<TFactoryProvider>();
        }

        /// <summary>
        /// Project settings in three layers: the project's values in memory (one store), the user's
        /// file, then the factory defaults.
        /// </summary>
        public static IServiceCollection AddApiForProjectSettings<TRoot, TFactoryProvider>(this IServiceCollection services)
            where TRoot : IRoot, new()
            where TFactoryProvider : FactoryProvider<TRoot>
        {
            // A singleton, so every project settings accessor resolved from this container reads
            // and writes the same in-memory store.
            services.TryAddSingleton<InMemoryProvider>();
            services.AddWindowsUserProvider();
            services.AddTransient<FactoryProvider<TRoot>, TFactoryProvider>();
            return services.AddSharedSettingsAccessor<TRoot, InMemoryProvider, WindowsUserProvider, TFactoryProvider>();
        }

        /// <summary>
        /// The key comes from the provider types. The factory resolves each provider by its type in
        /// the given order, each time the accessor is requested. GetRequiredService throws if one
        /// of those types was never registered, so the public methods register their providers
        /// before calling this.
        /// </summary>
        private static IServiceCollection AddSharedSettingsAccessorInternal<TRoot>(this IServiceCollection services, params Type[] providers)
            where TRoot : IRoot, new()
        {
            services.AddSharedSettingsServices();
            // Transient, so each resolution builds a new Settings over freshly resolved providers.
            return services.AddKeyedTransient<ISettings<TRoot>>(
                UseProvidersAttribute.GetName(providers),
                (serviceProvider, key) => new Settings<TRoot>(
                    serviceProvider.GetRequiredService<IKeyBuilder>(),
                    providers.Select(provider => (IReadOnlyProvider)serviceProvider.GetRequiredService(provider)).ToArray(),
                    serviceProvider.GetRequiredService<IValuesToObjectTreeConverter>(),
                    serviceProvider.GetRequiredService<ISubscribersManager>()));
        }

        /// <summary>
        /// Adds the infrastructure every accessor needs; each call after the first changes nothing.
        /// </summary>
        private static IServiceCollection AddSharedSettingsServices(this IServiceCollection services)
        {
            // TryAddEnumerable adds each converter type once to the set of JsonConverter
            // registrations, so repeated calls do not duplicate them.
            services.TryAddEnumerable(ServiceDescriptor.Transient<JsonConverter, ColorConverter>());
            services.TryAddEnumerable(ServiceDescriptor.Transient<JsonConverter, UnitSettingItemConverter>());
            services.TryAddSingleton<IConvertersProvider, ConvertersProvider>();
            services.TryAddTransient<ISerializerService, JsonSerializerService>();
            services.TryAddTransient<IKeyBuilder, KeyBuilder>();
            services.TryAddTransient<IValuesToObjectTreeConverter, ValuesToObjectTreeConverter>();
            // A singleton, so all Settings instances created by the container share one subscriber
            // manager.
            services.TryAddSingleton<ISubscribersManager, SubscribersManager>();
            return services;
        }
    }
}
