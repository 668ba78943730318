namespace PrideZa.Common.Presentation3D.ViewModels
{
	/// <summary>
	/// NoActivity is value 0, the default; toolbars apply values through SetLeftButton.
	/// </summary>
	public enum DefaultInteractionActivity
	{
		NoActivity,
		Pan,
		Rotate,
		Zoom,
		ZoomInRegion,

		// The same activities under the names the Eyeshot renderer core (084) uses; hovering with no navigation
		// activity highlights.
		Highlight = NoActivity,
		PAN = Pan,
		ROTATE = Rotate,
		ZOOM = Zoom,
		ZOOM_IN_REGION = ZoomInRegion,

		// The Model Coordinator's toolbar (046) names the select activity Selection, and None when the left button
		// does nothing.
		Selection = NoActivity,
		None = ZoomInRegion + 1,
	}
}
