/*
 * Template for applying viewport settings. ApplyTo sets projection, display mode and coordinate
 * symbol from the common settings, then calls ApplySpecific for the subclass part.
 */
using CI.GraphicModel;
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.Strategies;

internal abstract class ViewportSettingsStrategyBase : IViewportSettingsStrategy
{
	private ViewportSettings viewportSettings;

	protected abstract void ApplySpecific(IViewport viewport);

	protected ViewportSettingsStrategyBase(ViewportSettings viewportSettings)
	{
		this.viewportSettings = viewportSettings;
	}

	public ViewportSettings ViewportSettings => viewportSettings;

	public void ApplyTo(IViewport viewport)
	{
		viewport.CameraProjectionType = ViewportSettings.CameraProjection;
		// Black and white forces hidden lines and ignores the stored DisplayTypeMode.
		if (ViewportSettings.BlackAndWhite)
		{
			viewport.HiddenLinesSingleColor();
			viewport.DisplayTypeMode = DisplayTypeMode.HiddenLines;
		}
		else
		{
			viewport.HiddenLinesEntityColor();
			viewport.DisplayTypeMode = ViewportSettings.DisplayTypeMode;
		}
		if (ViewportSettings.HideCoordinates)
		{
			viewport.HideCoordinateSymbol();
		}
		// Runs last, so subclass camera and zoom changes follow the display setup.
		ApplySpecific(viewport);
	}
}
