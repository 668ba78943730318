using System;
using System.Windows;

namespace CI.Geometry2D
{
	/// <summary>Measures on 2D outlines and regions.</summary>
	public static partial class GeomTools2D
	{
		/// <summary>
		/// The length of the shortest segment of the region's outline and openings: a line's length, a circular
		/// arc's arc length, any other segment's length along 16 chords. Infinity for a region with no segments.
		/// </summary>
		public static double GetLengthOfSmallestSegment(IRegion2D region)
		{
			double smallest = double.PositiveInfinity;
			Consider(region.Outline);
			foreach (IPolyLine2D opening in region.Openings)
				Consider(opening);
			return smallest;

			void Consider(IPolyLine2D polyline)
			{
				if (polyline == null)
					return;
				Point start = polyline.StartPoint;
				foreach (ISegment2D segment in polyline.Segments)
				{
					smallest = Math.Min(smallest, LengthOf(segment, start));
					start = segment.EndPoint;
				}
			}
		}

		private static double LengthOf(ISegment2D segment, Point start)
		{
			if (segment is LineSegment2D)
				return (segment.EndPoint - start).Length;
			if (segment is CircularArcSegment2D arc)
			{
				Point centre = arc.GetCentre(ref start);
				if (!double.IsNaN(centre.X) && !double.IsNaN(centre.Y))
					return (start - centre).Length * arc.GetAngle(ref start) * Math.PI / 180.0;
			}
			double length = 0;
			Point previous = start;
			for (int i = 1; i <= 16; i++)
			{
				Point next = segment.GetPointOnSegment(ref start, i / 16.0);
				length += (next - previous).Length;
				previous = next;
			}
			return length;
		}
	}
}
