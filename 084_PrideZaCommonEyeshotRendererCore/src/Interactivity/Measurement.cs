using System.Drawing;
using devDept.Geometry;

namespace PrideZa.Common.EyeshotRenderer.Core.Interactivity;

/// <summary>Writes a measured length (model units) as the text shown beside the measurement.</summary>
public delegate string MeasurementLengthFormatter(double length);

/// <summary>Offers a point of the scene to snap a measurement to near a screen pixel (origin top-left).</summary>
public interface ISnapPointProvider
{
	bool TryGetSnapPoint(Point location, out PrideZa.Geometry.Point3D point);
}

/// <summary>Projection of model points to the screen of an overlay.</summary>
public static class MeasureGeometry
{
	/// <summary>
	/// Projects <paramref name="position"/> with the model-view-projection matrix <paramref name="modelViewProjection"/>
	/// (acting on column vectors) to pixels of a viewport of <paramref name="viewport"/> size, Y up from the bottom
	/// edge, and gives its depth in [-1, 1]. False for a point behind the camera.
	/// </summary>
	public static bool TryProjectToScreen(Transformation modelViewProjection, PrideZa.Geometry.Point3D position, Size viewport, out double x, out double y, out double depth)
	{
		var m = modelViewProjection;
		double cx = (m[0, 0] * position.X) + (m[0, 1] * position.Y) + (m[0, 2] * position.Z) + m[0, 3];
		double cy = (m[1, 0] * position.X) + (m[1, 1] * position.Y) + (m[1, 2] * position.Z) + m[1, 3];
		double cz = (m[2, 0] * position.X) + (m[2, 1] * position.Y) + (m[2, 2] * position.Z) + m[2, 3];
		double w = (m[3, 0] * position.X) + (m[3, 1] * position.Y) + (m[3, 2] * position.Z) + m[3, 3];
		if (!(w > 0))
		{
			x = y = depth = 0;
			return false;
		}

		x = ((cx / w) + 1) / 2.0 * viewport.Width;
		y = ((cy / w) + 1) / 2.0 * viewport.Height;
		depth = cz / w;
		return true;
	}

	/// <summary>The default text of a measured length: three decimals.</summary>
	public static string FormatLength(double length) => length.ToString("0.###", System.Globalization.CultureInfo.CurrentCulture);
}
