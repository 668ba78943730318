using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Geometry;
using PrideZa.Common.MeshGeometry.Triangulation;

namespace PrideZa.Common.MeshGeometry;

/// <summary>The points of a plane, expressed in 2d coordinates along two directions of the plane.</summary>
internal sealed class PlaneSection
{
	/// <summary>
	/// Point ids index this list, and the section keeps it without copying.
	/// </summary>
	private readonly IReadOnlyList<Point3D> _positions;

	// the directions along which the points are expressed, unit and orthogonal
	private readonly Vector3D _u;
	private readonly Vector3D _v;

	// the point the 2d coordinates are measured from
	private Point3D? _origin;

	// the points already expressed, by id
	private readonly Dictionary<int, Point2D> _points = new();

	/// <summary>Creates the section of a plane of <paramref name="positions"/>.</summary>
	/// <param name="positions">The positions of all the points; they must all lie on the plane.</param>
	/// <param name="plane">The plane the points lie on.</param>
	public PlaneSection(IReadOnlyList<Point3D> positions, Plane3D plane)
	{
		// Basis returns unit directions only when the plane's normal is unit.
		_positions = positions;
		(_u, _v) = Basis(plane.Normal);
	}

	/// <summary>
	/// Two directions orthogonal to a normal, so that the three are a right-handed frame.
	/// </summary>
	/// <remarks>
	/// The first is orthogonal to the normal and to the coordinate axis the normal leans the least on, so that it
	/// never comes close to zero.
	/// </remarks>
	public static (Vector3D U, Vector3D V) Basis(Vector3D normal)
	{
		double x = Math.Abs(normal.DirectionX), y = Math.Abs(normal.DirectionY), z = Math.Abs(normal.DirectionZ);
		// Ties go to x, then y: a normal along z picks the x axis.
		var axis = x <= y && x <= z ? new Vector3D(1, 0, 0)
			: y <= z ? new Vector3D(0, 1, 0)
			: new Vector3D(0, 0, 1);

		var u = normal * axis; // orthogonal to the normal; not zero, because the axis is not parallel to it
		// For a unit normal, the least component is at most 1/√3 in size, so this magnitude stays
		// well away from zero.
		u /= u.Magnitude;
		return (u, normal * u); // unit, because the normal is unit and orthogonal to its orthogonal
	}

	/// <summary>Chains the edges into the loops they form, and keeps the loops that bound a region.</summary>
	/// <remarks>
	/// Each loop follows, from the end of an edge, the first edge out of that point not yet used, until it returns
	/// to where it began; loops of fewer than three points are dropped.
	/// </remarks>
	public List<List<int>> Loops(List<(int A, int B)> edges)
	{
		// Edges out of one point keep their input order, so the first one given wins when a loop
		// continues.
		var edgesFrom = new Dictionary<int, List<int>>();
		for (int e = 0; e < edges.Count; e++)
		{
			if (!edgesFrom.TryGetValue(edges[e].A, out var edgesFromA))
				edgesFrom[edges[e].A] = edgesFromA = new List<int>();
			edgesFromA.Add(e);
		}

		var used = new bool[edges.Count];
		var loops = new List<List<int>>();

		for (int first = 0; first < edges.Count; first++)
		{
			if (used[first])
				continue;

			var loop = new List<int>();
			int edge = first;
			while (true)
			{
				used[edge] = true;
				loop.Add(edges[edge].A);

				int end = edges[edge].B;
				// A loop closes only on returning to its first edge's start. Passing through any
				// other point seen before does not close it.
				if (end == edges[first].A)
				{
					// Two-point loops, such as an edge and its reverse, are dropped, but their
					// edges stay used.
					if (loop.Count >= 3)
						loops.Add(loop);
					break;
				}

				// the first edge out of the end point not yet used continues the loop
				int next = edgesFrom.TryGetValue(end, out var out_) ? out_.FirstOrDefault(e => !used[e], -1) : -1;
				// The edges of a chain that breaks off stay marked used, so they never join a
				// later loop.
				if (next < 0)
					break; // a chain that does not close is no loop
				edge = next;
			}
		}

		return loops;
	}

	/// <summary>Assigns each hole to the outer polygon that holds it.</summary>
	/// <remarks>
	/// Loops of positive signed area are outer rings and loops of negative signed area are holes. Each hole goes
	/// to the smallest outer ring that contains its probe point; a hole no outer ring contains is dropped.
	/// </remarks>
	/// <param name="loops">Chained boundary loops from <see cref="Loops"/>.</param>
	/// <returns>The outer rings, each with the holes it holds.</returns>
	public List<(List<int> Outer, List<List<int>> Holes)> Regions(List<List<int>> loops)
	{
		var regions = new List<(List<int> Outer, List<List<int>> Holes)>();
		var outerAreas = new List<double>(); // so that the smallest outer polygon holding a hole is taken
		var holes = new List<List<int>>();

		foreach (var loop in loops)
		{
			// With the right-handed basis, positive means counterclockwise seen from the normal's
			// side. Loops of zero area become neither outer ring nor hole and are dropped.
			double area = Polygon2D.SignedArea([.. loop.Select(Point)]);
			if (area > 0)
			{
				regions.Add((loop, []));
				outerAreas.Add(area);
			}
			else if (area < 0)
			{
				holes.Add(loop);
			}
		}

		foreach (var hole in holes)
		{
			var probe = ProbePoint(hole, regions);
			int best = -1;
			for (int i = 0; i < regions.Count; i++)
			{
				// only an outer polygon smaller than the best so far can be a tighter fit
				if (best >= 0 && outerAreas[i] >= outerAreas[best])
					continue;

				if (Predicates.Contains(regions[i].Outer.Select(Point).ToArray(), probe))
					best = i;
			}

			if (best >= 0)
				regions[best].Holes.Add(hole);
		}

		return regions;
	}

	/// <summary>
	/// A hole point that is not also a point of an outer ring, so the point in polygon test answers for the
	/// region and not for the one of its boundary it lies on.
	/// </summary>
	private Point2D ProbePoint(List<int> hole, List<(List<int> Outer, List<List<int>> Holes)> regions)
	{
		// when every point of the hole is also a point of an outer ring, the midpoint of its first edge is used
		var outerPoints = new HashSet<int>(regions.SelectMany(r => r.Outer));
		foreach (int p in hole)
		{
			if (!outerPoints.Contains(p))
				return Point(p);
		}

		// Loops from Loops have at least three points, so the hole's second point exists.
		var a = Point(hole[0]);
		var b = Point(hole[1]);
		return new Point2D((a.X + b.X) / 2, (a.Y + b.Y) / 2);
	}

	/// <summary>The region partitioned into convex pieces, as point ids of the section.</summary>
	/// <remarks>
	/// The outer ring and the holes are triangulated together, and the triangles are merged into convex pieces.
	/// </remarks>
	/// <param name="outer">Point ids of the outer ring.</param>
	/// <param name="holes">Point ids of each hole ring.</param>
	/// <param name="tolerance">The tolerance the triangles are merged with.</param>
	public List<int[]> ConvexPieces(List<int> outer, List<List<int>> holes, double tolerance)
	{
		var local = new Dictionary<int, int>();
		var ids = new List<int>();
		// Maps section ids to dense local indices in first-seen order, so a point shared by the
		// outer ring and a hole gets a single index.
		int Add(int id)
		{
			if (!local.TryGetValue(id, out int i))
			{
				local[id] = i = ids.Count;
				ids.Add(id);
			}
			return i;
		}

		var outerPolygon = outer.Select(Add).ToArray();
		var holePolygons = holes.Select(h => (IReadOnlyList<int>)h.Select(Add).ToArray()).ToArray();
		var points = ids.Select(Point).ToArray();

		var triangles = EarClipper.Triangulate(points,
			outerPolygon,
			holePolygons);

		// Pieces come back as local indices and are turned back into section ids.
		return ConvexDecomposition.Merge(points, triangles, tolerance)
			.Select(piece => piece.Select(index => ids[index]).ToArray())
			.ToList();
	}

	// the 2d point of a boundary point of the section, expressed the first time it is asked for
	private Point2D Point(int id)
	{
		if (!_points.TryGetValue(id, out var point))
		{
			// The first point ever asked for becomes the origin, which keeps coordinates small.
			// Caching keeps every point fixed after its first request.
			var d = _positions[id] - (_origin ??= _positions[id]);
			_points[id] = point = new Point2D(d | _u, d | _v);
		}
		return point;
	}
}
