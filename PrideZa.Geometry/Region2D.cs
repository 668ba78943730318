using PrideZa.Geometry.Clipper;

namespace PrideZa.Geometry;

/// <summary>A planar area: a closed outline with openings inside it.</summary>
public sealed class Region2D : IEquatable<Region2D>
{
	/// <summary>The largest angle, in radians, one chord spans when arcs are flattened for clipping.</summary>
	private const double ClipArcAngle = Math.PI / 36;

	/// <summary>The largest coordinate is put this many grid units from the origin of the clipper's integer grid.</summary>
	private const double GridReach = 1e12;

	/// <summary>An intersection whose area falls short of the cutter's by less than this fraction counts as the whole cutter.</summary>
	private const double AreaTolerance = 1e-9;

	public Region2D(PolyLine2D outline)
		: this(outline, Array.Empty<PolyLine2D>())
	{
	}

	public Region2D(PolyLine2D outline, IEnumerable<PolyLine2D> openings)
	{
		ArgumentNullException.ThrowIfNull(outline);
		ArgumentNullException.ThrowIfNull(openings);
		Outline = outline;
		Openings = new CheckArray<PolyLine2D>(openings);
	}

	public PolyLine2D Outline { get; }

	public IReadOnlyList<PolyLine2D> Openings { get; }

	/// <summary>
	/// The area of this region outside <paramref name="cutter"/>, in as many pieces as it falls into: none when
	/// the cutter covers it, this region itself when the cutter misses it, and this region with the cutter's
	/// outline as one more opening when the cutter lies wholly inside its material. Otherwise the pieces come
	/// from polygon clipping, with arcs flattened into chords of at most 5 degrees.
	/// </summary>
	public IReadOnlyList<Region2D> Subtract(Region2D cutter)
	{
		ArgumentNullException.ThrowIfNull(cutter);

		List<List<Point2D>> subjectRings = Rings(this);
		List<List<Point2D>> cutterRings = Rings(cutter);
		if (!BoxesOverlap(subjectRings[0], cutterRings[0]))
			return [this];

		double reach = subjectRings.Concat(cutterRings).SelectMany(ring => ring).Max(p => Math.Max(Math.Abs(p.X), Math.Abs(p.Y)));
		double scale = GridReach / Math.Max(reach, double.Epsilon);

		double cutterArea = Area(Clip(cutterRings, [], ClipType.Union, scale));
		if (!(cutterArea > 0))
			return [this];

		if (cutter.Openings.Count == 0)
		{
			double overlap = Area(Clip(cutterRings, subjectRings, ClipType.Intersection, scale));
			if (overlap <= 0)
				return [this];
			if (overlap >= cutterArea * (1 - AreaTolerance))
				return [new Region2D(Outline, Openings.Append(cutter.Outline))];
		}

		PolyTree difference = Clip(subjectRings, cutterRings, ClipType.Difference, scale);
		var pieces = new List<Region2D>();
		AddPieces(difference, scale, pieces);
		return pieces;
	}

	// The outline ring first, then the opening rings, each without its closing point.
	private static List<List<Point2D>> Rings(Region2D region)
	{
		var rings = new List<List<Point2D>> { Ring(region.Outline) };
		rings.AddRange(region.Openings.Select(Ring));
		return rings;
	}

	private static List<Point2D> Ring(PolyLine2D polyline)
	{
		List<Point2D> points = polyline.ToPoints(ClipArcAngle);
		if (points.Count > 1 && points[^1] == points[0])
			points.RemoveAt(points.Count - 1);
		return points;
	}

	private static bool BoxesOverlap(List<Point2D> a, List<Point2D> b) =>
		a.Count > 0 && b.Count > 0 &&
		a.Min(p => p.X) <= b.Max(p => p.X) && b.Min(p => p.X) <= a.Max(p => p.X) &&
		a.Min(p => p.Y) <= b.Max(p => p.Y) && b.Min(p => p.Y) <= a.Max(p => p.Y);

	/// <summary>
	/// Runs one operation with the first ring of each list as its outer and the rest as its holes. Outers are
	/// added counterclockwise and holes clockwise, so under positive filling a hole cancels its outer.
	/// </summary>
	private static PolyTree Clip(List<List<Point2D>> subject, List<List<Point2D>> clip, ClipType operation, double scale)
	{
		var clipper = new Clipper.Clipper(ClipperOptions.StrictlySimple);
		for (int i = 0; i < subject.Count; i++)
			clipper.AddPath(Path(subject[i], scale, counterClockwise: i == 0), PolyType.Subject, true);
		for (int i = 0; i < clip.Count; i++)
			clipper.AddPath(Path(clip[i], scale, counterClockwise: i == 0), PolyType.Clip, true);
		var result = new PolyTree();
		clipper.Execute(operation, result, PolyFillType.Positive, PolyFillType.Positive);
		return result;
	}

	private static List<IntPoint2D> Path(List<Point2D> ring, double scale, bool counterClockwise)
	{
		var path = new List<IntPoint2D>(ring.Count);
		foreach (Point2D point in ring)
			path.Add(new IntPoint2D((long)Math.Round(point.X * scale), (long)Math.Round(point.Y * scale)));
		if ((TwiceSignedArea(path) > 0) != counterClockwise)
			path.Reverse();
		return path;
	}

	private static double TwiceSignedArea(List<IntPoint2D> path)
	{
		double twice = 0;
		for (int i = 0; i < path.Count; i++)
		{
			IntPoint2D a = path[i];
			IntPoint2D b = path[(i + 1) % path.Count];
			twice += (double)a.X * b.Y - (double)b.X * a.Y;
		}
		return twice;
	}

	// The net area of a clipping result in grid units: outers count, holes subtract, islands count again.
	private static double Area(PolyNode node)
	{
		double area = 0;
		foreach (PolyNode outer in node.Childs)
		{
			area += Math.Abs(TwiceSignedArea(outer.Contour)) / 2;
			foreach (PolyNode hole in outer.Childs)
				area -= Math.Abs(TwiceSignedArea(hole.Contour)) / 2 - Area(hole);
		}
		return area;
	}

	private static void AddPieces(PolyNode node, double scale, List<Region2D> pieces)
	{
		foreach (PolyNode outer in node.Childs)
		{
			var openings = new List<PolyLine2D>();
			foreach (PolyNode hole in outer.Childs)
			{
				openings.Add(ToPolyLine(hole.Contour, scale));
				// Islands inside a hole are pieces of their own.
				AddPieces(hole, scale, pieces);
			}
			pieces.Add(new Region2D(ToPolyLine(outer.Contour, scale), openings));
		}
	}

	private static PolyLine2D ToPolyLine(List<IntPoint2D> contour, double scale)
	{
		var builder = new PolyLine2DBuilder();
		for (int i = 0; i < contour.Count; i++)
		{
			IntPoint2D a = contour[i];
			IntPoint2D b = contour[(i + 1) % contour.Count];
			builder.AddLine(a.X / scale, a.Y / scale, b.X / scale, b.Y / scale);
		}
		return builder.Build();
	}

	public bool Equals(Region2D? other) =>
		other is not null && Outline.Equals(other.Outline) && Openings.SequenceEqual(other.Openings);

	public override bool Equals(object? obj) => Equals(obj as Region2D);

	public override int GetHashCode() => HashCode.Combine(Outline, Openings.Count);

	/// <summary>Regions are equal when their outlines and openings are, segment by segment.</summary>
	public static bool operator ==(Region2D? a, Region2D? b) => a is null ? b is null : a.Equals(b);

	public static bool operator !=(Region2D? a, Region2D? b) => !(a == b);
}
