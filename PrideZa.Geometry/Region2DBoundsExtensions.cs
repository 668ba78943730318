namespace PrideZa.Geometry;

/// <summary>Axis-aligned bounds of planar regions.</summary>
public static class Region2DBoundsExtensions
{
	/// <summary>
	/// The smallest axis-aligned box holding the outlines of all <paramref name="regions"/>, arcs included
	/// (openings lie inside their outline and cannot widen it). False when there is no outline segment.
	/// </summary>
	public static bool TryComputeBounds(this IEnumerable<Region2D> regions, out (double MinX, double MinY, double MaxX, double MaxY) bounds)
	{
		ArgumentNullException.ThrowIfNull(regions);
		double minX = double.PositiveInfinity, minY = double.PositiveInfinity;
		double maxX = double.NegativeInfinity, maxY = double.NegativeInfinity;
		bool any = false;

		void Include(Point2D point)
		{
			minX = Math.Min(minX, point.X);
			minY = Math.Min(minY, point.Y);
			maxX = Math.Max(maxX, point.X);
			maxY = Math.Max(maxY, point.Y);
		}

		foreach (Region2D region in regions)
		{
			foreach (Segment2D segment in region.Outline.Segments)
			{
				any = true;
				Include(segment.StartPoint);
				Include(segment.EndPoint);
				if (segment is ArcSegment2D arc)
				{
					if (!Circle2D.TryArcCentre(arc, out Point2D centre))
					{
						Include(arc.IntermedPoint);
						continue;
					}

					// An arc reaches further than its ends where it crosses one of the four axis
					// directions from its centre.
					double radius = Point2D.Distance(centre, arc.StartPoint);
					double start = Math.Atan2(arc.StartPoint.Y - centre.Y, arc.StartPoint.X - centre.X);
					double sweep = ArcSegment2D.Sweep(arc, centre);
					for (int quadrant = 0; quadrant < 4; quadrant++)
					{
						double direction = quadrant * Math.PI / 2;
						double along = sweep > 0 ? direction - start : start - direction;
						along -= Math.Floor(along / (2 * Math.PI)) * 2 * Math.PI;
						if (along <= Math.Abs(sweep))
							Include(new Point2D(centre.X + radius * Math.Cos(direction), centre.Y + radius * Math.Sin(direction)));
					}
				}
			}
		}

		bounds = any ? (minX, minY, maxX, maxY) : default;
		return any;
	}
}
