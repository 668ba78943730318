/*
 * Resolves settings accessors from a dependency injection container, choosing each one by a
 * service key built from a list of provider types. Every GetSettingsAccessor overload forwards its
 * provider type arguments to Get, which asks UseProvidersAttribute.GetName for the key and
 * resolves the keyed ISettings<TRoot>. GetInMemoryProvider resolves the container's
 * InMemoryProvider directly. The wrapper keeps no other state, so several instances over one
 * container resolve from the same registrations.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// <see cref="ISharedSettingsProvider"/> over a Microsoft.Extensions.DependencyInjection
    /// service provider, whose accessors are keyed by their providers' names.
    /// </summary>
    public class SharedSettingsServiceProvider : ISharedSettingsProvider
    {
        /// <summary>
        /// Held but never disposed here; SharedSettingsProviderFactory hands one container to many
        /// of these wrappers and disposes it only in its Remove.
        /// </summary>
        private readonly IServiceProvider serviceProvider;

        public SharedSettingsServiceProvider(IServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
        }

        /// <summary>
        /// Overloads for one to four providers: each passes its type arguments to Get in the order
        /// they are written, and that array alone picks the keyed accessor.
        /// </summary>
        public ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider>()
            where TRoot : IRoot, new()
            where TProvider : class, IReadOnlyProvider
            => Get<TRoot>(typeof(TProvider));

        public ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2>()
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            => Get<TRoot>(typeof(TProvider1), typeof(TProvider2));

        public ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>()
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
            => Get<TRoot>(typeof(TProvider1), typeof(TProvider2), typeof(TProvider3));

        public ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3, TProvider4>()
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
            where TProvider4 : class, IReadOnlyProvider
            => Get<TRoot>(typeof(TProvider1), typeof(TProvider2), typeof(TProvider3), typeof(TProvider4));

        /// <summary>
        /// GetRequiredService throws InvalidOperationException when the container has no
        /// InMemoryProvider registered; whether calls share one instance depends on its
        /// registration lifetime.
        /// </summary>
        public InMemoryProvider GetInMemoryProvider() => serviceProvider.GetRequiredService<InMemoryProvider>();

        private ISettings<TRoot> Get<TRoot>(params Type[] providers)
            where TRoot : IRoot, new()
        {
            // Only an accessor registered under exactly the key GetName returns is found; any
            // other key for the same root makes GetRequiredKeyedService throw.
            return serviceProvider.GetRequiredKeyedService<ISettings<TRoot>>(UseProvidersAttribute.GetName(providers));
        }
    }
}
