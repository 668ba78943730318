using CI.Geometry3D;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Services.GalleryProvider.Models;

namespace PrideZa.Connections.PresentationLogic.Factories;

/// <summary>
/// Reads the camera of a gallery picture from its stored values (<see cref="ViewportSettingsKeys"/>):
/// distance, rotation (a quaternion), location, target and zoom. A value that is not stored reads as 0, so
/// a picture without a stored camera has an all-zero rotation (see GalleryCamera.IsStored).
/// </summary>
public class CustomViewportSettingsFactory : ICustomViewportSettingsFactory
{
	public CustomViewportSettings Create(PictureGalleryItem item, string name)
	{
		return new CustomViewportSettings(
			item.GetSetup(ViewportSettingsKeys.CameraDistance, 0.0),
			new CameraRotation(
				item.GetSetup(ViewportSettingsKeys.CameraRotationX, 0.0),
				item.GetSetup(ViewportSettingsKeys.CameraRotationY, 0.0),
				item.GetSetup(ViewportSettingsKeys.CameraRotationZ, 0.0),
				item.GetSetup(ViewportSettingsKeys.CameraRotationW, 0.0)),
			new Point3D(
				item.GetSetup(ViewportSettingsKeys.CameraLocationX, 0.0),
				item.GetSetup(ViewportSettingsKeys.CameraLocationY, 0.0),
				item.GetSetup(ViewportSettingsKeys.CameraLocationZ, 0.0)),
			new Point3D(
				item.GetSetup(ViewportSettingsKeys.CameraTargetX, 0.0),
				item.GetSetup(ViewportSettingsKeys.CameraTargetY, 0.0),
				item.GetSetup(ViewportSettingsKeys.CameraTargetZ, 0.0)),
			item.GetSetup(ViewportSettingsKeys.ZoomFactor, 0.0),
			item.GetSetup(ViewportSettingsKeys.ZoomReferenceSize, 0.0))
		{
			Name = name,
		};
	}
}
