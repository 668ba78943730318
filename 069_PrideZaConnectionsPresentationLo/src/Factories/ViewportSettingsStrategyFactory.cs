using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Strategies;

namespace PrideZa.Connections.PresentationLogic.Factories
{
    /// <summary>
    /// Factory for creating viewport settings strategies
    /// </summary>
    public class ViewportSettingsStrategyFactory : IViewportSettingsStrategyFactory
    {
        /// <summary>
        /// Creates a strategy for custom viewport settings
        /// </summary>
        /// <param name="customViewportSettings">Custom viewport settings</param>
        /// <returns>Custom viewport settings strategy</returns>
        public IViewportSettingsStrategy Create(CustomViewportSettings customViewportSettings)
        {
            // The compiler picks the overload from the argument's compile-time type, not at run
            // time. Every call wraps the given settings in a new strategy instance.
            return new CustomViewportSettingsStrategy(customViewportSettings);
        }

        /// <summary>
        /// Creates a strategy for standard viewport settings
        /// </summary>
        /// <param name="standardViewportSettings">Standard viewport settings</param>
        /// <returns>Standard viewport settings strategy</returns>
        public IViewportSettingsStrategy Create(StandardViewportSettings standardViewportSettings)
        {
            // Works like the custom overload. Nothing is cached between calls.
            return new StandardViewportSettingsStrategy(standardViewportSettings);
        }
    }
}
