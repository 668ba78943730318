using CI.Geometry2D;
using CI.Geometry3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Conversions to the 2D geometry of CI.Geometry2D (Windows target only, as it is built on WPF points).
	/// </summary>
	public static partial class GeometryTools
	{
		/// <summary>
		/// The region seen in the XY plane of <paramref name="lcs"/>: outline and openings taken into the LCS,
		/// with their local Z dropped. Arcs stay arcs.
		/// </summary>
		public static Region2D ConvertTo2D(IRegion3D region, IMatrix44 lcs)
		{
			var result = new Region2D(GeomOperation.ConvertTo2D(ToLcs(region.Outline, lcs)));
			foreach (IPolyLine3D opening in region.Openings)
			{
				result.Openings.Add(GeomOperation.ConvertTo2D(ToLcs(opening, lcs)));
			}

			return result;
		}

		private static PolyLine3D ToLcs(IPolyLine3D polyline, IMatrix44 lcs)
		{
			var local = new PolyLine3D();
			foreach (ISegment3D segment in polyline.Segments)
			{
				Point3D start = lcs.TransformToLCS(segment.StartPoint);
				Point3D end = lcs.TransformToLCS(segment.EndPoint);
				local.Add(segment is IArcSegment3D arc
					? new ArcSegment3D(start, lcs.TransformToLCS(arc.IntermedPoint), end)
					: new LineSegment3D(start, end));
			}

			return local;
		}
	}
}
