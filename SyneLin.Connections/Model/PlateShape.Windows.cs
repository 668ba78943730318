using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CI.Geometry3D;
using CI.GiCL2D;

namespace SyneLin.Connections.Model
{
	/// <summary>The shape of a plate in its own plane.</summary>
	public static class PlateShape
	{
		/// <summary>
		/// The outline and the openings of the plate's geometry (after cuts) in its LCS (x, y in the plate's
		/// plane): the first polyline the outline, then one per opening. Arcs are taken by their end points.
		/// </summary>
		public static Path2D GetShape(this IPlate plate)
		{
			var path = new Path2D();
			IRegion3D region = plate.Geometry;
			if (region?.Outline == null)
			{
				return path;
			}

			path.AddPolyline(ToLcs(plate.LCS, region.Outline));
			foreach (IPolyLine3D opening in region.Openings)
			{
				path.AddPolyline(ToLcs(plate.LCS, opening));
			}

			return path;
		}

		private static Path2D.Polyline ToLcs(IMatrix44 lcs, IPolyLine3D polyline)
		{
			var points = new List<Point>();
			foreach (ISegment3D segment in polyline.Segments)
			{
				if (points.Count == 0)
				{
					points.Add(ToPoint(lcs, segment.StartPoint));
				}

				points.Add(ToPoint(lcs, segment.EndPoint));
			}

			// A closed polyline ends where it starts; the repeated point is dropped.
			if (points.Count > 1 && points[0] == points[points.Count - 1])
			{
				points.RemoveAt(points.Count - 1);
			}

			return new Path2D.Polyline(points);
		}

		private static Point ToPoint(IMatrix44 lcs, IPoint3D point)
		{
			Point3D local = lcs.TransformToLCS(point);
			return new Point(local.X, local.Y);
		}
	}
}
