using System;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// Keeps one <see cref="ISharedSettingsProvider"/> per open project, so each project reads its
    /// own project settings.
    /// </summary>
    public interface ISharedSettingsProviderFactory
    {
        /// <summary>The project's provider, created on first use.</summary>
        ISharedSettingsProvider GetOrCreate(Guid projectId);

        /// <summary>Forgets the project's provider when the project is closed.</summary>
        void Remove(Guid projectId);
    }
}
