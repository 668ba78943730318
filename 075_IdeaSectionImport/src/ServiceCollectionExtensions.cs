using Microsoft.Extensions.DependencyInjection;

using IdeaSection.Import.Midas;

using PrideZa.WindowsTools;

namespace IdeaSection.Import;

/// <summary>
/// Registration of the IdeaSection.Import services.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Adds the MIDAS section import service and its dependencies to the service collection.
    /// </summary>
    /// <param name="services">Service collection to register the services in.</param>
    /// <returns>The service collection for chaining.</returns>
    public static IServiceCollection AddSectionImport(this IServiceCollection services)
    {
        // The public MidasImportService constructor needs an IWindowsCredentialManager, so the
        // Windows tools services are registered alongside it.
        services.AddWindowsToolsServices();
        // Transient, so each resolution builds a new service.
        services.AddTransient<IMidasImportService, MidasImportService>();

        return services;
    }
}
