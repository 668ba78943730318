using CI.GraphicModel;

namespace PrideZa.Connections.PresentationLogic.Dto
{
	/// <summary>
	/// Viewport settings for standard views.
	/// </summary>
	/// <param name="ViewType">The standard view type.</param>
	public record StandardViewportSettings(ViewType ViewType)
		: ViewportSettings(
			ViewportWidth: 3000,
			ViewportHeight: 3000,
			HideCoordinates: false,
			BlackAndWhite: false,
			ShadowVisible: false,
			DisplayTypeMode: DisplayTypeMode.Surfaces,
			CameraProjection: CameraProjection.Parallel)
	{
	}
}
