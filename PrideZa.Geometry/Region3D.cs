namespace PrideZa.Geometry;

/// <summary>A planar area in space: a closed outline with openings inside it.</summary>
public sealed class Region3D
{
	/// <summary>The largest angle, in radians, one chord spans when arcs are flattened for the centroid.</summary>
	private const double ChordAngle = Math.PI / 36;

	public Region3D(PolyLine3D outline, IEnumerable<PolyLine3D> openings)
	{
		ArgumentNullException.ThrowIfNull(outline);
		ArgumentNullException.ThrowIfNull(openings);
		Outline = outline;
		Openings = new CheckArray<PolyLine3D>(openings);
	}

	public PolyLine3D Outline { get; }

	public IReadOnlyList<PolyLine3D> Openings { get; }

	/// <summary>
	/// The centroid of the area, net of its openings, with arcs taken as chords of at most 5 degrees. A region
	/// without area gives the average of its outline's vertices.
	/// </summary>
	public Point3D CenterPoint
	{
		get
		{
			List<Point3D> outline = Ring(Outline);
			if (outline.Count == 0)
				return default;

			// Every triangle of a fan from the first vertex is measured along the outline's own normal,
			// so the rings may run either way and may lie anywhere in space.
			Point3D anchor = outline[0];
			Vector3D normal = default;
			for (int i = 0; i < outline.Count; i++)
				normal += (outline[i] - anchor) * (outline[(i + 1) % outline.Count] - anchor);
			if (!(normal.MagnitudeSquared > 0))
				return Average(outline);
			Vector3D unit = normal.Normalize;

			double area = 0;
			Vector3D moment = default;
			void Add(List<Point3D> ring, int sense)
			{
				double ringArea = 0;
				Vector3D ringMoment = default;
				for (int i = 0; i < ring.Count; i++)
				{
					Vector3D a = ring[i] - anchor;
					Vector3D b = ring[(i + 1) % ring.Count] - anchor;
					// Twice the signed area of the triangle anchor, a, b and its centroid from the anchor.
					double twice = (a * b) | unit;
					ringArea += twice;
					ringMoment += (a + b) / 3 * twice;
				}
				// An outline adds its area and an opening takes its own off, whatever their winding.
				double factor = sense * Math.Sign(ringArea);
				area += ringArea * factor;
				moment += ringMoment * factor;
			}

			Add(outline, 1);
			foreach (PolyLine3D opening in Openings)
			{
				List<Point3D> ring = Ring(opening);
				if (ring.Count >= 3)
					Add(ring, -1);
			}

			return area > 0 ? anchor + moment / area : Average(outline);
		}
	}

	// The vertices of a ring, without a repeated closing point.
	private static List<Point3D> Ring(PolyLine3D polyline)
	{
		var points = new List<Point3D>(polyline.Count + 1);
		if (polyline.Count == 0)
			return points;
		points.Add(polyline.StartPoint);
		foreach (Segment3D segment in polyline.Segments)
			segment.AddPointsAfterStart(points, ChordAngle);
		if (points.Count > 1 && points[^1] == points[0])
			points.RemoveAt(points.Count - 1);
		return points;
	}

	private static Point3D Average(List<Point3D> points) => new(
		points.Average(p => p.X),
		points.Average(p => p.Y),
		points.Average(p => p.Z));
}
