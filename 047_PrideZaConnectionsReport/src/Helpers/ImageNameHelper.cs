using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;

namespace PrideZa.Connections.Report.Helpers;

/// <summary>The names the report's pictures are stored under.</summary>
public static class ImageNameHelper
{
	/// <summary>The name of a clipping-box picture: the view's name and the box's id, e.g. "Gallery1_Box3".</summary>
	public static string ClippingBox(ViewportSettings viewportSettings, ClippingBoxData clippingBox)
		=> $"{viewportSettings.Name}_Box{clippingBox.Id}";
}
