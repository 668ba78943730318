/*
 * Factory contract that turns custom or standard viewport settings into an
 * IViewportSettingsStrategy; the compiler picks the overload from the argument's static type.
 */
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Strategies;

namespace PrideZa.Connections.PresentationLogic.Factories;

public interface IViewportSettingsStrategyFactory
{
	IViewportSettingsStrategy Create(CustomViewportSettings customViewportSettings);

	IViewportSettingsStrategy Create(StandardViewportSettings standardViewportSettings);
}
