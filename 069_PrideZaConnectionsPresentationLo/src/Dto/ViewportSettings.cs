using System;
using CI.GraphicModel;

namespace PrideZa.Connections.PresentationLogic.Dto
{
	/// <summary>
	/// Settings of the viewport.
	/// </summary>
	/// <param name="ViewportWidth">The width of the viewport.</param>
	/// <param name="ViewportHeight">The height of the viewport.</param>
	/// <param name="HideCoordinates">If set to <c>true</c> hides the coordinates.</param>
	/// <param name="BlackAndWhite">If set to <c>true</c> draws the model in black and white.</param>
	/// <param name="ShadowVisible">If set to <c>true</c> shows shadow in the model</param>
	/// <param name="DisplayTypeMode">Type of the display mode.</param>
	/// <param name="CameraProjection">Type of the camera projection.</param>
	public abstract record ViewportSettings(
				int ViewportWidth = 3000,
				int ViewportHeight = 3000,
				bool HideCoordinates = false,
				bool BlackAndWhite = false,
				bool ShadowVisible = false,
				DisplayTypeMode DisplayTypeMode = DisplayTypeMode.Surfaces,
				CameraProjection CameraProjection = CameraProjection.Parallel) : ImageSettingsBase
	{
	}
}
