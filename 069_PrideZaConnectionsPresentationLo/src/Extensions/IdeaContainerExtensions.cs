using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.IoC;


namespace PrideZa.Connections.PresentationLogic.Extensions
{
    /// <summary>
    /// Extensions for dependency injection container setup of PresentationLogic services
    /// </summary>
    public static class IdeaContainerExtensions
    {
        /// <summary>
        /// Register all PresentationLogic services and dependencies
        /// </summary>
        public static IIdeaContainer RegisterPresentationLogicServices(this IIdeaContainer container)
        {
            // Keep this list in step with AddPresentationLogicServices, which maps the same four
            // interfaces for Microsoft.Extensions.DependencyInjection. A type added to only one
            // list is missing from the other container.
            container.RegisterType<IConnectionDrawingSetupFactory, ConnectionDrawingSetupFactory>();
            container.RegisterType<ICheckSetupDataFactory, CheckSetupDataFactory>();
            container.RegisterType<ICustomViewportSettingsFactory, CustomViewportSettingsFactory>();
            container.RegisterType<IViewportSettingsStrategyFactory, ViewportSettingsStrategyFactory>();
            return container;
        }
    }
}
