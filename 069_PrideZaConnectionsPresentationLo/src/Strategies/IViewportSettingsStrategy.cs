/*
 * Holds viewport settings and applies them to an IViewport through ApplyTo.
 */
using CI.GraphicModel;
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.Strategies;

public interface IViewportSettingsStrategy
{
	ViewportSettings ViewportSettings { get; }

	void ApplyTo(IViewport viewport);
}
