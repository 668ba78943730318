using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// Hands out the settings accessors registered in a container, each reading through the given
    /// providers in the given order.
    /// </summary>
    public interface ISharedSettingsProvider
    {
        ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider>()
            where TRoot : IRoot, new()
            where TProvider : class, IReadOnlyProvider;

        ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2>()
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider;

        ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3>()
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider;

        ISettings<TRoot> GetSettingsAccessor<TRoot, TProvider1, TProvider2, TProvider3, TProvider4>()
            where TRoot : IRoot, new()
            where TProvider1 : class, IReadOnlyProvider
            where TProvider2 : class, IReadOnlyProvider
            where TProvider3 : class, IReadOnlyProvider
            where TProvider4 : class, IReadOnlyProvider;

        /// <summary>The in-memory layer of the project settings.</summary>
        InMemoryProvider GetInMemoryProvider();
    }
}
