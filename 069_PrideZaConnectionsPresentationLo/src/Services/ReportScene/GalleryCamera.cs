/*
 * Builds an immutable camera from stored custom viewport settings and rescales the saved zoom
 * factor to the viewport it will be drawn in. For is the factory. IsStored reports whether the
 * settings hold a camera rotation at all.
 */
using System.Drawing;
using CI.Geometry3D;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Helpers;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

public sealed record GalleryCamera(double Distance, CameraRotation Rotation, IPoint3D Location, IPoint3D Target, double ZoomFactor)
{
	public static GalleryCamera For(CustomViewportSettings settings, Size viewportSize)
	{
		// A zero or negative size, such as 0×0 before layout, falls back to the stored viewport
		// width and height.
		if (viewportSize.Width <= 0 || viewportSize.Height <= 0)
		{
			viewportSize = new Size(settings.ViewportWidth, settings.ViewportHeight);
		}
		// A stored reference size of 0 or less is read as 400.
		double zoomReferenceSize = ((settings.ZoomReferenceSize > 0.0) ? settings.ZoomReferenceSize : 400.0);
		return new GalleryCamera(settings.CameraDistance, settings.CameraRotation, settings.CameraLocation, settings.CameraTarget, settings.ZoomFactor.RescaleZoomFactor(zoomReferenceSize, viewportSize.GetZoomReferenceSize()));
	}

	public static bool IsStored(CustomViewportSettings settings)
	{
		// Only a null rotation or one with all four components at zero counts as not stored.
		return settings.CameraRotation is not null && (settings.CameraRotation.X != 0.0 || settings.CameraRotation.Y != 0.0 || settings.CameraRotation.Z != 0.0 || settings.CameraRotation.W != 0.0);
	}
}
