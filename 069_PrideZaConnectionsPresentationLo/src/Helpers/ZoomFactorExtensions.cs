using System.Drawing;
using CI.GraphicModel;

namespace PrideZa.Connections.PresentationLogic.Helpers;

/// <summary>
/// The zoom of a stored camera carried over to a viewport of another size: a zoom factor is kept
/// relative to the viewport's reference size (its shorter side), so the model keeps its share of the
/// picture.
/// </summary>
public static class ZoomFactorExtensions
{
	/// <summary>The reference size of a viewport: its shorter side in pixels.</summary>
	public static double GetZoomReferenceSize(this Size viewportSize) => System.Math.Min(viewportSize.Width, viewportSize.Height);

	/// <inheritdoc cref="GetZoomReferenceSize(Size)"/>
	public static double GetZoomReferenceSize(this IViewport viewport) => System.Math.Min(viewport.Width, viewport.Height);

	/// <summary>
	/// The zoom factor stored at <paramref name="storedReferenceSize"/> for a viewport of
	/// <paramref name="referenceSize"/>; unchanged when either size is not positive.
	/// </summary>
	public static double RescaleZoomFactor(this double zoomFactor, double storedReferenceSize, double referenceSize)
		=> storedReferenceSize > 0.0 && referenceSize > 0.0 ? zoomFactor * referenceSize / storedReferenceSize : zoomFactor;
}
