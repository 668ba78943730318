using PrideZa.Connections.PresentationLogic.Factories;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.Connections.PresentationLogic.Extensions
{
    /// <summary>
    /// Extension methods for IServiceCollection to register PresentationLogic services
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Registers all PresentationLogic services in the dependency injection container
        /// </summary>
        /// <param name="serviceCollection">The service collection</param>
        /// <returns>The service collection for chaining</returns>
        public static IServiceCollection AddPresentationLogicServices(this IServiceCollection serviceCollection)
        {
            // Transient: every resolution creates a new instance, so none of these factories can
            // share state between consumers. RegisterPresentationLogicServices registers the same
            // four mappings for IIdeaContainer, so change both together.
            serviceCollection.AddTransient<IConnectionDrawingSetupFactory, ConnectionDrawingSetupFactory>();
            serviceCollection.AddTransient<ICheckSetupDataFactory, CheckSetupDataFactory>();
            serviceCollection.AddTransient<ICustomViewportSettingsFactory, CustomViewportSettingsFactory>();
            serviceCollection.AddTransient<IViewportSettingsStrategyFactory, ViewportSettingsStrategyFactory>();

            return serviceCollection;
        }
    }
}
