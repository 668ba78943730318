/*
 * Applies a saved custom camera to a viewport after the shared base settings. It sets distance,
 * location, target and zoom, and copies the rotation quaternion into a four-value tuple.
 */
using System;
using CI.GraphicModel;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Helpers;

namespace PrideZa.Connections.PresentationLogic.Strategies;

internal class CustomViewportSettingsStrategy : ViewportSettingsStrategyBase
{
	private readonly CustomViewportSettings customViewportSettings;

	public CustomViewportSettingsStrategy(CustomViewportSettings customViewportSettings)
		: base(customViewportSettings)
	{
		this.customViewportSettings = customViewportSettings;
	}

	protected override void ApplySpecific(IViewport viewport)
	{
		viewport.CameraDistance = customViewportSettings.CameraDistance;
		viewport.CameraRotation = new Tuple<double, double, double, double>(customViewportSettings.CameraRotation.X, customViewportSettings.CameraRotation.Y, customViewportSettings.CameraRotation.Z, customViewportSettings.CameraRotation.W);
		viewport.CameraLocation = customViewportSettings.CameraLocation;
		viewport.CameraTarget = customViewportSettings.CameraTarget;
		// With a positive reference size, the saved zoom is rescaled against this viewport's
		// reference size. With 0 or less the raw value is used, whereas GalleryCamera assumes 400.
		if (customViewportSettings.ZoomReferenceSize > 0.0)
		{
			viewport.ZoomFactor = customViewportSettings.ZoomFactor.RescaleZoomFactor(customViewportSettings.ZoomReferenceSize, viewport.GetZoomReferenceSize());
		}
		else
		{
			viewport.ZoomFactor = customViewportSettings.ZoomFactor;
		}
	}
}
