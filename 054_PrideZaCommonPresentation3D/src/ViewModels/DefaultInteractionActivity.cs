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
		ZoomInRegion
	}
}
