using PrideZa.Geometry;

namespace PrideZa.Common.MeshGeometry.Triangulation;

/// <summary>
/// Splits polygons into convex pieces: the polygon is triangulated and neighbouring triangles are merged across
/// their shared diagonals for as long as the merged piece stays convex (Hertel-Mehlhorn).
/// </summary>
internal static class ConvexDecomposition
{
	/// <summary>The convex pieces of <paramref name="polygon"/>, each counterclockwise.</summary>
	/// <param name="polygon">A polygon, concave or with holes, whose rings may run either way.</param>
	/// <param name="tolerance">How far a corner may bend inward and still count as convex.</param>
	public static List<Point2D[]> Split(Polygon2D polygon, double tolerance)
	{
		ArgumentNullException.ThrowIfNull(polygon);

		// The ear clipper takes the outer ring counterclockwise and the holes clockwise.
		var points = new List<Point2D>();
		int[] AddRing(IReadOnlyList<Point2D> ring, bool counterClockwise)
		{
			int[] ids = Enumerable.Range(points.Count, ring.Count).ToArray();
			points.AddRange(ring);
			if ((Polygon2D.SignedArea(ring) > 0) != counterClockwise)
				Array.Reverse(ids);
			return ids;
		}

		int[] outer = AddRing(polygon.Outer, true);
		var holes = polygon.Holes.Select(hole => (IReadOnlyList<int>)AddRing(hole, false)).ToArray();
		var triangles = EarClipper.Triangulate(points, outer, holes);

		return Merge(points, triangles, tolerance)
			.Select(piece => piece.Select(id => points[id]).ToArray())
			.ToList();
	}

	/// <summary>Merges counterclockwise triangles into convex pieces.</summary>
	/// <param name="points">The points the ids index.</param>
	/// <param name="triangles">Three ids per triangle, counterclockwise.</param>
	/// <param name="tolerance">How far a corner may bend inward and still count as convex.</param>
	/// <returns>The pieces as rings of ids, counterclockwise, every id of the triangles kept.</returns>
	public static List<int[]> Merge(IReadOnlyList<Point2D> points, IReadOnlyList<int> triangles, double tolerance)
	{
		ArgumentNullException.ThrowIfNull(points);
		ArgumentNullException.ThrowIfNull(triangles);

		var pieces = new List<List<int>?>();
		// Which piece walks each directed edge. Two pieces meet across an edge that one walks each way.
		var owner = new Dictionary<(int From, int To), int>();
		for (int t = 0; t + 2 < triangles.Count; t += 3)
		{
			var piece = new List<int> { triangles[t], triangles[t + 1], triangles[t + 2] };
			foreach (var edge in Edges(piece))
				owner.TryAdd(edge, pieces.Count);
			pieces.Add(piece);
		}

		for (int i = 0; i < pieces.Count; i++)
		{
			bool merged = true;
			while (merged)
			{
				merged = false;
				var piece = pieces[i];
				if (piece is null)
					break;

				foreach (var (from, to) in Edges(piece))
				{
					if (!owner.TryGetValue((to, from), out int j) || j == i || pieces[j] is not { } other)
						continue;

					var joined = Join(piece, other, from, to);
					if (joined is null || !IsConvexAt(points, joined, 0, tolerance) || !IsConvexAt(points, joined, piece.Count - 1, tolerance))
						continue;

					foreach (var edge in Edges(piece).Concat(Edges(other)))
					{
						if (owner.TryGetValue(edge, out int k) && (k == i || k == j))
							owner.Remove(edge);
					}
					foreach (var edge in Edges(joined))
						owner[edge] = i;
					pieces[i] = joined;
					pieces[j] = null;
					merged = true;
					break;
				}
			}
		}

		return pieces.Where(piece => piece is not null).Select(piece => piece!.ToArray()).ToList();
	}

	/// <summary>
	/// The ring of both pieces without the edge between them: <paramref name="piece"/> (which walks from
	/// <paramref name="from"/> to <paramref name="to"/>) from to round to from, then <paramref name="other"/> (which
	/// walks it back) from after from round to before to. The joining corners land at 0 (to) and piece.Count - 1 (from).
	/// </summary>
	private static List<int>? Join(List<int> piece, List<int> other, int from, int to)
	{
		int start = piece.IndexOf(to);
		int otherStart = other.IndexOf(from);
		// A ring passing one id twice (a bridge's ends) may not find the shared edge this way; it stays unmerged.
		if (start < 0 || otherStart < 0
			|| piece[(start + piece.Count - 1) % piece.Count] != from
			|| other[(otherStart + other.Count - 1) % other.Count] != to)
		{
			return null;
		}

		var joined = new List<int>(piece.Count + other.Count - 2);
		for (int k = 0; k < piece.Count; k++)
			joined.Add(piece[(start + k) % piece.Count]);
		for (int k = 1; k < other.Count - 1; k++)
			joined.Add(other[(otherStart + k) % other.Count]);
		return joined;
	}

	/// <summary>Whether the ring turns counterclockwise at <paramref name="index"/>, within the tolerance.</summary>
	private static bool IsConvexAt(IReadOnlyList<Point2D> points, List<int> ring, int index, double tolerance)
	{
		Point2D a = points[ring[(index + ring.Count - 1) % ring.Count]];
		Point2D b = points[ring[index]];
		Point2D c = points[ring[(index + 1) % ring.Count]];
		// The orientation over the chord's length is how far b lies outward of the chord from a to c.
		double chord = Point2D.Distance(a, c);
		return Predicates.Orientation(a, b, c) >= -tolerance * chord;
	}

	private static IEnumerable<(int From, int To)> Edges(List<int> ring)
	{
		for (int k = 0; k < ring.Count; k++)
			yield return (ring[k], ring[(k + 1) % ring.Count]);
	}
}
