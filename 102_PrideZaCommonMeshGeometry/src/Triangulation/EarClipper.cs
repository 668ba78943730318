using PrideZa.Geometry;

namespace PrideZa.Common.MeshGeometry.Triangulation;

/// <summary>
/// Triangulates a polygon with holes by ear clipping. The holes are first joined to the outer ring through
/// bridges, giving one ring that runs around every hole.
/// </summary>
/// <remarks>
/// The outer ring runs counterclockwise and the holes clockwise; the triangles come out counterclockwise. Every
/// point is kept, collinear ones included, so that edges shared with neighbouring faces keep their corners.
/// </remarks>
internal static class EarClipper
{
	/// <summary>The sine of the turn below which a corner counts as straight; rounding leaves straight corners this close.</summary>
	private const double StraightSine = 1e-9;

	private sealed class Node
	{
		public Node(int id, Point2D point)
		{
			Id = id;
			Point = point;
			Prev = this;
			Next = this;
		}

		public int Id { get; }
		public Point2D Point { get; }
		public double X => Point.X;
		public double Y => Point.Y;
		public Node Prev { get; set; }
		public Node Next { get; set; }
	}

	/// <summary>The triangles of the polygon, three ids per triangle.</summary>
	/// <param name="points">The points the ids index.</param>
	/// <param name="outer">The ids of the outer ring, counterclockwise.</param>
	/// <param name="holes">The ids of each hole, clockwise.</param>
	/// <returns>The ids of the triangles' corners, taken from <paramref name="outer"/> and <paramref name="holes"/>.</returns>
	public static List<int> Triangulate(IReadOnlyList<Point2D> points, IReadOnlyList<int> outer, IReadOnlyList<IReadOnlyList<int>> holes)
	{
		ArgumentNullException.ThrowIfNull(points);
		ArgumentNullException.ThrowIfNull(outer);
		ArgumentNullException.ThrowIfNull(holes);

		var triangles = new List<int>(3 * (outer.Count + holes.Sum(h => h.Count + 2)));
		Node? start = Link(points, outer);
		if (start is null)
			return triangles;

		// Holes are joined from left to right, each by its leftmost point, so a later bridge never crosses an
		// earlier one.
		var leftmost = new List<Node>();
		foreach (var hole in holes)
		{
			var ring = Link(points, hole);
			if (ring is not null)
				leftmost.Add(Leftmost(ring));
		}
		leftmost.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
		foreach (var hole in leftmost)
		{
			var bridge = FindBridge(hole, start);
			if (bridge is not null)
				Split(bridge, hole);
		}

		start = DropRepeats(start);
		Clip(start, triangles);
		return triangles;
	}

	/// <summary>A circular list of the ring's points; null when it has fewer than three.</summary>
	private static Node? Link(IReadOnlyList<Point2D> points, IReadOnlyList<int> ring)
	{
		Node? first = null, last = null;
		foreach (int id in ring)
		{
			var node = new Node(id, points[id]);
			if (first is null)
			{
				first = last = node;
				continue;
			}
			Insert(node, last!);
			last = node;
		}
		return ring.Count >= 3 ? first : null;
	}

	private static void Insert(Node node, Node after)
	{
		node.Next = after.Next;
		node.Prev = after;
		after.Next.Prev = node;
		after.Next = node;
	}

	private static void Remove(Node node)
	{
		node.Prev.Next = node.Next;
		node.Next.Prev = node.Prev;
	}

	/// <summary>Drops points equal to the point after them: a zero-length edge is never an ear's side.</summary>
	private static Node DropRepeats(Node start)
	{
		int count = 0;
		Node node = start;
		do
		{
			count++;
			node = node.Next;
		}
		while (node != start);

		// Each step either drops the next point or moves on, so as many steps as points make one turn.
		for (; count > 0; count--)
		{
			if (node.Next != node && node.Next.Point == node.Point)
			{
				if (node.Next == start)
					start = node;
				Remove(node.Next);
			}
			else
			{
				node = node.Next;
			}
		}
		return start;
	}

	private static void Clip(Node start, List<int> triangles)
	{
		Node ear = start, stop = start;
		// Three points or more remain while the previous and next points differ.
		while (ear.Prev != ear.Next)
		{
			if (IsEar(ear))
			{
				Emit(ear, triangles);
				// Going on past the next point spreads the cuts around the ring and avoids fans of slivers.
				ear = stop = ear.Next.Next;
				continue;
			}

			ear = ear.Next;
			if (ear == stop)
			{
				// A whole turn without an ear, which only touching or nearly degenerate rings give: the first
				// convex corner is cut anyway, and a rest with no convex corner has no area left to cover.
				Node? convex = FirstConvex(ear);
				if (convex is null)
					return;
				Emit(convex, triangles);
				ear = stop = convex.Next;
			}
		}
	}

	private static void Emit(Node ear, List<int> triangles)
	{
		triangles.Add(ear.Prev.Id);
		triangles.Add(ear.Id);
		triangles.Add(ear.Next.Id);
		Remove(ear);
	}

	private static Node? FirstConvex(Node start)
	{
		Node node = start;
		do
		{
			if (Predicates.Orientation(node.Prev.Point, node.Point, node.Next.Point) > 0)
				return node;
			node = node.Next;
		}
		while (node != start);
		return null;
	}

	/// <summary>
	/// A corner is an ear when it turns counterclockwise and no other point of the ring lies in or on its
	/// triangle; points at a corner's own position (the two ends of a bridge) do not count.
	/// </summary>
	private static bool IsEar(Node ear)
	{
		Point2D a = ear.Prev.Point, b = ear.Point, c = ear.Next.Point;
		// A straight corner (a point on an edge, kept for its neighbours) is no ear: cutting it gives a sliver.
		if (Predicates.Orientation(a, b, c) <= StraightSine * Point2D.Distance(a, b) * Point2D.Distance(b, c))
			return false;

		for (Node p = ear.Next.Next; p != ear.Prev; p = p.Next)
		{
			if (p.Point != a && p.Point != b && p.Point != c && Predicates.InTriangle(a, b, c, p.Point))
				return false;
		}
		return true;
	}

	private static Node Leftmost(Node start)
	{
		Node node = start, leftmost = start;
		do
		{
			if (node.X < leftmost.X || (node.X == leftmost.X && node.Y < leftmost.Y))
				leftmost = node;
			node = node.Next;
		}
		while (node != start);
		return leftmost;
	}

	/// <summary>
	/// The point of the outer ring that the hole's leftmost point can see: the ray from that point to the left
	/// meets the nearest edge, and the end of it, or a reflex point closer to the ray inside the triangle so
	/// formed, is taken.
	/// </summary>
	private static Node? FindBridge(Node hole, Node outer)
	{
		double hx = hole.X, hy = hole.Y, qx = double.NegativeInfinity;
		Node? m = null;
		Node p = outer;
		do
		{
			// With the outer ring counterclockwise, edges left of the hole run downward.
			if (hy <= p.Y && hy >= p.Next.Y && p.Next.Y != p.Y)
			{
				double x = p.X + (hy - p.Y) * (p.Next.X - p.X) / (p.Next.Y - p.Y);
				if (x <= hx && x > qx)
				{
					qx = x;
					m = p.X < p.Next.X ? p : p.Next;
					// The hole touches this edge: its end is seen directly.
					if (x == hx)
						return m;
				}
			}
			p = p.Next;
		}
		while (p != outer);

		if (m is null)
			return null;

		// Points inside the triangle of the hole point, the crossing and the edge's end would hide that end;
		// the one making the least angle with the ray is seen instead.
		Node stop = m;
		Point2D hole2 = hole.Point, crossing = new(qx, hy);
		Point2D mPoint = m.Point;
		double tanMin = double.PositiveInfinity;
		p = m;
		do
		{
			if (hx >= p.X && p.X >= mPoint.X && hx != p.X && Predicates.InTriangle(hole2, mPoint, crossing, p.Point))
			{
				double tan = Math.Abs(hy - p.Y) / (hx - p.X);
				if (LocallyInside(p, hole)
					&& (tan < tanMin || (tan == tanMin && (p.X > m.X || (p.X == m.X && SectorContainsSector(m, p))))))
				{
					m = p;
					tanMin = tan;
				}
			}
			p = p.Next;
		}
		while (p != stop);
		return m;
	}

	/// <summary>Whether the diagonal from <paramref name="a"/> to <paramref name="b"/> leaves a into the ring's inside.</summary>
	private static bool LocallyInside(Node a, Node b)
	{
		if (Predicates.Orientation(a.Prev.Point, a.Point, a.Next.Point) > 0)
			return Predicates.Orientation(a.Point, b.Point, a.Next.Point) <= 0 && Predicates.Orientation(a.Point, a.Prev.Point, b.Point) <= 0;
		return Predicates.Orientation(a.Point, b.Point, a.Prev.Point) > 0 || Predicates.Orientation(a.Point, a.Next.Point, b.Point) > 0;
	}

	/// <summary>Whether the sector at <paramref name="m"/> holds the sector at <paramref name="p"/>, both at one position.</summary>
	private static bool SectorContainsSector(Node m, Node p)
		=> Predicates.Orientation(m.Prev.Point, m.Point, p.Prev.Point) > 0 && Predicates.Orientation(p.Next.Point, m.Point, m.Next.Point) > 0;

	/// <summary>
	/// Joins the hole starting at <paramref name="b"/> to the ring at <paramref name="a"/>: the ring runs a, b, around
	/// the hole back to b, then a copy of a, on to where a went before.
	/// </summary>
	private static void Split(Node a, Node b)
	{
		var a2 = new Node(a.Id, a.Point);
		var b2 = new Node(b.Id, b.Point);
		Node an = a.Next, bp = b.Prev;

		a.Next = b;
		b.Prev = a;

		a2.Next = an;
		an.Prev = a2;

		b2.Next = a2;
		a2.Prev = b2;

		bp.Next = b2;
		b2.Prev = bp;
	}
}
