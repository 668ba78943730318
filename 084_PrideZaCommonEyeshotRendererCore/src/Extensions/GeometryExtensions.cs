using devDept.Eyeshot.Entities;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using EyeshotPoint3D = devDept.Geometry.Point3D;
using EyeshotVector3D = devDept.Geometry.Vector3D;

namespace PrideZa.Common.EyeshotRenderer.Core.Extensions;

/// <summary>
/// Conversions between the product's geometry (PrideZa.Geometry) and Eyeshot's: points and vectors, and
/// polylines as Eyeshot curves.
/// </summary>
public static class GeometryExtensions
{
	public static EyeshotPoint3D ToEyeshot(this Point3D point) => new(point.X, point.Y, point.Z);

	public static EyeshotVector3D ToEyeshot(this Vector3D vector) => new(vector.DirectionX, vector.DirectionY, vector.DirectionZ);

	public static Point3D ToIdea(this EyeshotPoint3D point) => new(point.X, point.Y, point.Z);

	public static Vector3D ToIdea(this EyeshotVector3D vector) => new(vector.X, vector.Y, vector.Z);

	/// <summary>
	/// The polyline as a composite curve of lines and arcs, each arc replaced by its chords when
	/// <paramref name="arcsAsLines"/> is set; null for a polyline without segments.
	/// </summary>
	public static CompositeCurve? ToCurve(this PolyLine3D polyLine, bool arcsAsLines)
	{
		if (polyLine.Count == 0)
		{
			return null;
		}

		var curves = new List<ICurve>(polyLine.Count);
		foreach (Segment3D segment in polyLine.Segments)
		{
			if (segment is ArcSegment3D arc)
			{
				var eyeshotArc = new Arc(arc.StartPoint.ToEyeshot(), arc.IntermedPoint.ToEyeshot(), arc.EndPoint.ToEyeshot());
				if (arcsAsLines)
				{
					curves.AddRange(new LinearPath(eyeshotArc.Vertices).ConvertToLines());
				}
				else
				{
					curves.Add(eyeshotArc);
				}
			}
			else
			{
				curves.Add(new Line(segment.StartPoint.ToEyeshot(), segment.EndPoint.ToEyeshot()));
			}
		}

		return new CompositeCurve(curves);
	}

	/// <summary>
	/// The 2D polyline laid on <paramref name="plane"/> of the global axes (its X and Y on the plane's first and
	/// second axis) as a composite curve of lines and arcs; null for a polyline without segments.
	/// </summary>
	public static CompositeCurve? ToCurve(this PolyLine2D polyLine, Plane plane = Plane.XY)
	{
		if (polyLine.Count == 0)
		{
			return null;
		}

		EyeshotPoint3D On(Point2D p) => plane switch
		{
			Plane.YZ => new EyeshotPoint3D(0, p.X, p.Y),
			Plane.ZX => new EyeshotPoint3D(p.Y, 0, p.X),
			_ => new EyeshotPoint3D(p.X, p.Y, 0),
		};

		var curves = new List<ICurve>(polyLine.Count);
		foreach (Segment2D segment in polyLine.Segments)
		{
			curves.Add(segment is ArcSegment2D arc
				? new Arc(On(arc.StartPoint), On(arc.IntermedPoint), On(arc.EndPoint))
				: new Line(On(segment.StartPoint), On(segment.EndPoint)));
		}

		return new CompositeCurve(curves);
	}
}
