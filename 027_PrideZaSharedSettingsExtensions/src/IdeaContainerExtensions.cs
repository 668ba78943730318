/*
 * Registers settings services in an IIdeaContainer and builds ISettings<TRoot> accessors from
 * ordered lists of provider types. Each accessor is registered as a factory under a key made by
 * joining the provider type names with dots, and resolving looks it up by the same key. So a
 * resolve call must name the same provider types, in the same order, as its registration. Every
 * method returns the container so calls chain. The subscribers manager is registered as a
 * singleton, so all accessors built by the factories share one instance.
 */
namespace PrideZa.SharedSettings.Extensions
{
    using System.Linq;
    using PrideZa.IoC;
    using PrideZa.SharedSettings.Converters;
    using PrideZa.SharedSettings.Models;
    using PrideZa.SharedSettings.Providers;
    using PrideZa.SharedSettings.Services;
    using Newtonsoft.Json;

    public static class IdeaContainerExtensions
    {
        /// <summary>
        /// The provider types are forwarded as a params array, so their order here sets both the
        /// order of the providers handed to Settings&lt;TRoot&gt; and the registration key. For
        /// example, TProvider = JsonProvider gives the key "JsonProvider".
        /// </summary>
        public static IIdeaContainer RegisterSharedSettingsAccessor<TRoot, TProvider>(this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TProvider : class, IReadOnlyProvider
        {
            return container.RegisterSharedSettingsAccessorInternal<TRoot>(typeof(TProvider));
        }

        /// <summary>
        /// The two-, three- and four-provider overloads differ only in how many types they forward.
        /// For example, &lt;TRoot, InMemoryProvider, WindowsUserProvider&gt; gives the key
        /// "InMemoryProvider.WindowsUserProvider", which is not the same as the key for the
        /// reversed order.
        /// </summary>
        public static IIdeaContainer RegisterSharedSettingsAccessor<TRoot, TProvider1, TProvider2>(
            this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
        {
            return container.RegisterSharedSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2));
        }

        public static IIdeaContainer RegisterSharedSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>(
            this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
        {
            return container.RegisterSharedSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2), typeof(TProvider3));
        }

        public static IIdeaContainer RegisterSharedSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3, TProvider4>(
            this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
            where TProvider4 : class, IReadOnlyProvider
        {
            return container.RegisterSharedSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2), typeof(TProvider3), typeof(TProvider4));
        }

        /// <summary>
        /// Registers the converters provider, key builder and tree converter itself, so the
        /// migration service can be resolved even when no settings accessor has been registered.
        /// </summary>
        public static IIdeaContainer RegisterMigrationService<TRoot>(this IIdeaContainer container)
            where TRoot : IRoot, new()
        {
            return container
                .RegisterType<IConvertersProvider, ConvertersProvider>()
                .RegisterType<IKeyBuilder, KeyBuilder>()
                .RegisterType<IValuesToObjectTreeConverter, ValuesToObjectTreeConverter>()
                .RegisterType<IMigrationService<TRoot>, MigrationService<TRoot>>();
        }

        /// <summary>
        /// JsonProvider is registered as a concrete type, so it can be named as a provider type
        /// argument and resolved by type inside the accessor factory.
        /// </summary>
        public static IIdeaContainer RegisterJsonProvider(this IIdeaContainer container)
        {
            return container
                .RegisterType<IConvertersProvider, ConvertersProvider>()
                .RegisterType<ISerializerService, JsonSerializerService>()
                .RegisterType<JsonProvider>();
        }

        /// <summary>
        /// Registers unit-system factory providers for TRoot and a GeneralSettings accessor. That
        /// accessor reads from WindowsUserProvider and then GeneralSettingsMetricFactoryProvider
        /// and is keyed "WindowsUserProvider.GeneralSettingsMetricFactoryProvider". To read it
        /// back, ResolveSettingsAccessor must name those two types in that order.
        /// </summary>
        public static IIdeaContainer RegisterFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>(
            this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
            where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
            where TFactoryProvider : FactoryProvider<TRoot>
        {
            return
                container.RegisterUnitSystemFactoryProvider<TRoot, TMetricFactoryProvider>()
                    .RegisterUnitSystemFactoryProvider<TRoot, TImperialFactoryProvider>()

                    // GeneralSettings
                    .RegisterWindowsUserProvider()
                    .RegisterUnitSystemFactoryProvider<GeneralSettings, GeneralSettingsMetricFactoryProvider>()
                    .RegisterSharedSettingsAccessor<
                        GeneralSettings,
                        WindowsUserProvider,
                        GeneralSettingsMetricFactoryProvider>()

                    .RegisterType<TFactoryProvider>();
        }

        /// <summary>
        /// The factory provider is registered as a singleton, so every resolve of
        /// TUnitSystemFactoryProvider returns one shared instance for the container's lifetime.
        /// </summary>
        public static IIdeaContainer RegisterUnitSystemFactoryProvider<TRoot, TUnitSystemFactoryProvider>(this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TUnitSystemFactoryProvider : UnitSystemFactoryProvider<TRoot>
        {
            return container.RegisterType<IKeyBuilder, KeyBuilder>()
                .RegisterType<IValuesToObjectTreeConverter, ValuesToObjectTreeConverter>()
                .RegisterType<TUnitSystemFactoryProvider>(TypeLifetimeManager.Singleton);
        }

        /// <summary>
        /// Unlike the other registration methods here, this one registers ConvertersProvider with
        /// an explicit singleton lifetime.
        /// </summary>
        public static IIdeaContainer RegisterFileProvider(this IIdeaContainer container)
        {
            return container
                .RegisterType<IConvertersProvider, ConvertersProvider>(TypeLifetimeManager.Singleton)
                .RegisterType<ISerializerService, JsonSerializerService>()
                .RegisterType<FileProvider>();
        }

        /// <summary>
        /// Calls RegisterFileProvider first and then registers WindowsUserProvider both as
        /// IProvider and as itself. The concrete registration is what the accessor factory needs,
        /// because it resolves providers by their concrete type.
        /// </summary>
        public static IIdeaContainer RegisterWindowsUserProvider(this IIdeaContainer container)
        {
            return container
                .RegisterFileProvider()
                .RegisterType<IProvider, WindowsUserProvider>()
                .RegisterType<WindowsUserProvider>();
        }

        /// <summary>
        /// Maps WindowsUserProvider to CachedWindowsUserProvider as a singleton. After this, an
        /// accessor that lists WindowsUserProvider gets the single cached instance.
        /// </summary>
        public static IIdeaContainer RegisterCachedWindowsUserProvider(this IIdeaContainer container)
        {
            return container.RegisterType<WindowsUserProvider, CachedWindowsUserProvider>(TypeLifetimeManager.Singleton);
        }

        /// <summary>
        /// Builds the same dot-joined key as the matching registration overload, so the type
        /// arguments must be the same, in the same order, as the ones used when the accessor was
        /// registered.
        /// </summary>
        public static ISettings<TRoot> ResolveSettingsAccessor<TRoot, TProvider>(this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TProvider : class, IReadOnlyProvider
        {
            return container.ResolveSettingsAccessorInternal<TRoot>(typeof(TProvider));
        }

        public static ISettings<TRoot> ResolveSettingsAccessor<TRoot, TProvider1, TProvider2>(
            this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
        {
            return container.ResolveSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2));
        }

        public static ISettings<TRoot> ResolveSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>(
            this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
        {
            return container.ResolveSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2), typeof(TProvider3));
        }

        public static ISettings<TRoot> ResolveSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3, TProvider4>(
            this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
            where TProvider4 : class, IReadOnlyProvider
        {
            return container.ResolveSettingsAccessorInternal<TRoot>(typeof(TProvider1), typeof(TProvider2), typeof(TProvider3), typeof(TProvider4));
        }

        /// <summary>
        /// Holds the shared registration steps that every public overload forwards to. The
        /// providers array is captured by the factory closure and read again each time an accessor
        /// is created.
        /// </summary>
        private static IIdeaContainer RegisterSharedSettingsAccessorInternal<TRoot>(
            this IIdeaContainer container,
            params System.Type[] providers)
            where TRoot : IRoot, new()
        {
            // Registers the JSON converters, key builder, tree converter and singleton subscribers
            // manager, then registers the ISettings<TRoot> factory. Each time the factory runs, it
            // resolves each provider type in array order from the container passed to it and casts
            // each to IReadOnlyProvider. The public overloads' constraints ensure each type
            // implements that interface.
            return container
                .RegisterType<Newtonsoft.Json.JsonConverter, ColorConverter>()
                .RegisterType<Newtonsoft.Json.JsonConverter, UnitSettingItemConverter>()
                .RegisterType<IConvertersProvider, ConvertersProvider>()
                .RegisterType<IKeyBuilder, KeyBuilder>()
                .RegisterType<IValuesToObjectTreeConverter, ValuesToObjectTreeConverter>()
                .RegisterType<ISubscribersManager, SubscribersManager>(TypeLifetimeManager.Singleton)
                .RegisterFactory<ISettings<TRoot>>(
                    string.Join(".", providers.Select(provider => provider.Name)),
                    container => new Settings<TRoot>(
                        container.Resolve<IKeyBuilder>(),
                        providers.Select(provider => container.Resolve(provider)).Cast<IReadOnlyProvider>().ToArray(),
                        container.Resolve<IValuesToObjectTreeConverter>(),
                        container.Resolve<ISubscribersManager>()))
    .AddExtension(new FromKeyedServicesUnityExtension());
        }

        /// <summary>
        /// Rebuilds the key the same way as RegisterSharedSettingsAccessorInternal, so keys match
        /// only when the type order is identical.
        /// </summary>
        private static ISettings<TRoot> ResolveSettingsAccessorInternal<TRoot>(
            this IIdeaContainer container,
            params System.Type[] providers)
            where TRoot : IRoot, new()
        {
            // For example, providers (InMemoryProvider, WindowsUserProvider, MyFactory) resolve
            // the key "InMemoryProvider.WindowsUserProvider.MyFactory".
            return container.Resolve<ISettings<TRoot>>(string.Join(".", providers.Select(provider => provider.Name)));
        }

        /// <summary>
        /// Registers InMemoryProvider as a singleton, so every accessor resolved from this
        /// container reads the same in-memory instance. It also maps FactoryProvider&lt;TRoot&gt;
        /// to TFactoryProvider and registers an accessor over InMemoryProvider, WindowsUserProvider
        /// and TFactoryProvider, in that order. Resolve it with ResolveSettingsAccessor&lt;TRoot,
        /// InMemoryProvider, WindowsUserProvider, TFactoryProvider&gt;.
        /// </summary>
        public static IIdeaContainer RegisterApiForProjectSettings<TRoot, TFactoryProvider>(this IIdeaContainer container)
            where TRoot : IRoot, new()
            where TFactoryProvider : FactoryProvider<TRoot>
        {
            return container
                // Settings
                .RegisterType<InMemoryProvider>(TypeLifetimeManager.Singleton)
                .RegisterType<WindowsUserProvider>()
                .RegisterType<FactoryProvider<TRoot>, TFactoryProvider>()

                .RegisterSharedSettingsAccessor<
                    TRoot,
                    InMemoryProvider,
                    WindowsUserProvider,
                    TFactoryProvider>();
        }
    }
}
