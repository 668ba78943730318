using System;
using System.Collections.Generic;

namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// Gives each open project a settings provider over a container of its own, which
    /// <c>createContainer</c> builds (it registers the settings accessors and a project-owned
    /// <see cref="InMemoryProvider"/> for the project's layer). Removing a project disposes its container.
    /// </summary>
    public class SharedSettingsProviderFactory : ISharedSettingsProviderFactory
    {
        private readonly Func<IServiceProvider> createContainer;
        private readonly Dictionary<Guid, IServiceProvider> containers = new Dictionary<Guid, IServiceProvider>();
        private readonly object sync = new object();

        public SharedSettingsProviderFactory(Func<IServiceProvider> createContainer)
        {
            this.createContainer = createContainer ?? throw new ArgumentNullException(nameof(createContainer));
        }

        public ISharedSettingsProvider GetOrCreate(Guid projectId)
        {
            lock (sync)
            {
                if (!containers.TryGetValue(projectId, out IServiceProvider container))
                {
                    container = createContainer();
                    containers.Add(projectId, container);
                }

                return new SharedSettingsServiceProvider(container);
            }
        }

        public void Remove(Guid projectId)
        {
            IServiceProvider container;
            lock (sync)
            {
                if (!containers.Remove(projectId, out container))
                {
                    return;
                }
            }

            (container as IDisposable)?.Dispose();
        }
    }
}
