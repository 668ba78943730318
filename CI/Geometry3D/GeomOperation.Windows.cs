using System.Windows;
using CI.Geometry2D;
using Media3D = System.Windows.Media.Media3D;

namespace CI.Geometry3D
{
	/// <summary>
	/// Conversions between these 3D types, the 2D types of <see cref="CI.Geometry2D"/> and the WPF
	/// Media3D types (Windows target only).
	/// </summary>
	public static partial class GeomOperation
	{
		/// <summary>The point as a WPF Media3D point.</summary>
		public static Media3D.Point3D ToMediaPoint(IPoint3D point) => new Media3D.Point3D(point.X, point.Y, point.Z);

		/// <summary>A WPF Media3D point as a point of this library.</summary>
		public static Point3D ToIndoPoint3D(Media3D.Point3D point) => new Point3D(point.X, point.Y, point.Z);

		/// <summary>The point halfway between two points.</summary>
		public static Media3D.Point3D GetMidPoint(ref Media3D.Point3D first, ref Media3D.Point3D second)
			=> new Media3D.Point3D((first.X + second.X) / 2, (first.Y + second.Y) / 2, (first.Z + second.Z) / 2);

		/// <summary>
		/// The polyline projected on the XY plane: X and Y of each point are kept, Z is dropped.
		/// Arcs stay arcs through their intermediate point.
		/// </summary>
		public static PolyLine2D ConvertTo2D(IPolyLine3D polyline)
		{
			var result = new PolyLine2D(polyline.Count);
			if (polyline.Count > 0)
			{
				result.StartPoint = new Point(polyline[0].StartPoint.X, polyline[0].StartPoint.Y);
			}

			foreach (ISegment3D segment in polyline.Segments)
			{
				var end = new Point(segment.EndPoint.X, segment.EndPoint.Y);
				result.Segments.Add(segment is IArcSegment3D arc
					? new CircularArcSegment2D(end, new Point(arc.IntermedPoint.X, arc.IntermedPoint.Y))
					: new LineSegment2D(end));
			}

			return result;
		}

		/// <summary>
		/// The 2D polyline as a 3D polyline in the XY plane (Z = 0). Circular arcs stay arcs;
		/// a parabolic arc becomes straight parts.
		/// </summary>
		public static PolyLine3D ConvertPolyline2DTo3D(this IPolyLine2D polyline)
		{
			var result = new PolyLine3D();
			Point from = polyline.StartPoint;
			foreach (ISegment2D segment in polyline.Segments)
			{
				switch (segment)
				{
					case CircularArcSegment2D arc:
						result.Add(new ArcSegment3D(To3D(from), To3D(arc.Point), To3D(arc.EndPoint)));
						break;
					case ParabolicArcSegment2D parabolic:
						var points = new Polygon2D();
						new ParabolicArc2DDiscretizator { Angle = DefaultDiscretizationAngle, NumberOfTiles = 4 }.Discretize(from, parabolic, points);
						Point start = from;
						foreach (Point point in points)
						{
							result.Add(new LineSegment3D(To3D(start), To3D(point)));
							start = point;
						}

						break;
					default:
						result.Add(new LineSegment3D(To3D(from), To3D(segment.EndPoint)));
						break;
				}

				from = segment.EndPoint;
			}

			return result;
		}

		/// <summary>The 2D polyline as a 3D polyline in the XY plane (see <see cref="ConvertPolyline2DTo3D"/>).</summary>
		public static PolyLine3D ConvertTo3D(this IPolyLine2D polyline) => ConvertPolyline2DTo3D(polyline);

		private static Point3D To3D(Point point) => new Point3D(point.X, point.Y, 0);
	}
}
