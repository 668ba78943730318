/*
 * Applies a predefined view direction after the shared base settings.
 */
using CI.GraphicModel;
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.PresentationLogic.Strategies;

internal class StandardViewportSettingsStrategy : ViewportSettingsStrategyBase
{
	private readonly StandardViewportSettings standardViewportSettings;

	public StandardViewportSettingsStrategy(StandardViewportSettings standardViewportSettings)
		: base(standardViewportSettings)
	{
		this.standardViewportSettings = standardViewportSettings;
	}

	protected override void ApplySpecific(IViewport viewport)
	{
		viewport.TypeOfView = standardViewportSettings.ViewType;
		// Runs after the view type changes, so the fit is computed for the new direction.
		viewport.ZoomFit();
	}
}
