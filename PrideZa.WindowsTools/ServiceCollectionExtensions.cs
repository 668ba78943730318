/*
 * Adds the Windows tool services to a dependency-injection container, to be called before the
 * service provider is built.
 */
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Common.Tools;

namespace PrideZa.WindowsTools
{
    public static class ServiceCollectionExtensions
    {
        /// <summary>Registers the Windows tools: the credential store reader.</summary>
        public static IServiceCollection AddWindowsToolsServices(this IServiceCollection services)
        {
            // A singleton: every resolution shares one instance.
            services.AddSingleton<IWindowsCredentialManager, WindowsCredentialManager>();
            return services;
        }
    }
}
