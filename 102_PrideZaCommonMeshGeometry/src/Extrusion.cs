using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Geometry;
using PrideZa.Common.MeshGeometry.Triangulation;

namespace PrideZa.Common.MeshGeometry;

/// <summary>Volumes built by moving a planar section along a path.</summary>
public static class Extrusion
{
	/// <summary>
	/// The solid swept by moving <paramref name="polygon"/> along <paramref name="vector"/>.
	/// </summary>
	/// <param name="polygon">The section being moved.</param>
	/// <param name="vector">The direction and length of the motion.</param>
	/// <param name="partId">The part the triangles belong to.</param>
	/// <returns>An indexed solid.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="polygon"/> is null.</exception>
	/// <exception cref="ArgumentException">The rings of <paramref name="polygon"/> overlap.</exception>
	public static Solid Extrude(Polygon2D polygon, Vector3D vector, uint partId)
	{
		ArgumentNullException.ThrowIfNull(polygon);
		ThrowIfRingsOverlap(polygon, nameof(polygon));

		// Both ends use the same rings, so the ring and point counts match by construction; only
		// the end is moved.
		return Ruled(polygon, Matrix44.Identity, nameof(polygon), polygon, Matrix44.Translation(vector), nameof(polygon), partId);
	}

	/// <summary>The solid ruled between two placed polygons with the same structure.</summary>
	/// <param name="start">The section at the start of the path.</param>
	/// <param name="startPlacement">Where the path takes the section's plane at its start.</param>
	/// <param name="end">The section at the end of the path.</param>
	/// <param name="endPlacement">Where the path takes the section's plane at its end.</param>
	/// <param name="partId">The part the triangles belong to.</param>
	/// <returns>An indexed solid.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="start"/> or <paramref name="end"/> is null.</exception>
	/// <exception cref="ArgumentException">
	/// The rings of a polygon overlap, or the two polygons do not have the same number of rings, nor the same
	/// number of points in corresponding rings.
	/// </exception>
	public static Solid Loft(Polygon2D start, Matrix44 startPlacement, Polygon2D end, Matrix44 endPlacement, uint partId)
	{
		ArgumentNullException.ThrowIfNull(start);
		ArgumentNullException.ThrowIfNull(end);
		ThrowIfRingsOverlap(start, nameof(start));
		// The same object was checked on the line above, so a second check would repeat the same
		// work.
		if (!ReferenceEquals(end, start))
			ThrowIfRingsOverlap(end, nameof(end));

		return Ruled(start, startPlacement, nameof(start), end, endPlacement, nameof(end), partId);
	}

	private static Solid Ruled(Polygon2D start, Matrix44 startPlacement, string startName, Polygon2D end, Matrix44 endPlacement, string endName, uint partId)
	{
		var startRings = Rings(start);
		var endRings = Rings(end);
		// Sides pair points by index, so each end ring must have as many points as the matching
		// start ring.
		if (endRings.Length != startRings.Length || endRings.Where((ring, k) => ring.Count != startRings[k].Count).Any())
			throw new ArgumentException("The end polygon must have the start polygon's rings, with as many points in each.", endName);

		// The outer ring is made to run counterclockwise and the holes clockwise, judged by the start section;
		// the end section's rings are turned alike, so that corresponding points stay paired.
		for (int k = 0; k < startRings.Length; k++)
		{
			double area = Polygon2D.SignedArea(startRings[k]);
			// SignedArea is positive for counterclockwise, so an outer ring must come out positive
			// and a hole negative.
			if (k == 0 ? area < 0 : area > 0)
			{
				startRings[k] = startRings[k].Reverse().ToArray();
				endRings[k] = endRings[k].Reverse().ToArray();
			}
		}

		var builder = new SolidBuilder();
		var startIds = Place(builder, startRings, startPlacement);
		var endIds = Place(builder, endRings, endPlacement);

		// The start cap is wound the opposite way to the end cap.
		var startTriangles = TrianglesAlongRings(startRings, startName);
		for (int t = 0; t < startTriangles.Count; t += 3)
			builder.Triangle(Id(startIds, startTriangles[t]), Id(startIds, startTriangles[t + 2]), Id(startIds, startTriangles[t + 1]));

		var endTriangles = TrianglesAlongRings(endRings, endName);
		for (int t = 0; t < endTriangles.Count; t += 3)
			builder.Triangle(Id(endIds, endTriangles[t]), Id(endIds, endTriangles[t + 1]), Id(endIds, endTriangles[t + 2]));

		for (int r = 0; r < startIds.Length; r++)
		{
			var startRing = startIds[r];
			var endRing = endIds[r];
			for (int i = 0; i < startRing.Length; i++)
			{
				// Wraps the last point back to the first, closing the ring: with 4 points, i = 3
				// gives j = 0.
				int j = (i + 1) % startRing.Length;
				builder.RuledQuad(
					startRing[i], startRing[j],
					endRing[j], endRing[i]);
			}
		}

		return builder.Build(partId);
	}

	/// <summary>
	/// The triangles of the section, as indices into its rings' points laid end to end.
	/// </summary>
	private static List<int> TrianglesAlongRings(IReadOnlyList<Point2D>[] rings, string parameterName)
	{
		var points = new List<Point2D>();
		var idOfRing = new int[rings.Length][];
		for (int r = 0; r < rings.Length; r++)
		{
			// Flat ids run on from the previous rings: an outer ring of 4 points gets 0 to 3, and
			// a following hole of 3 gets 4 to 6.
			idOfRing[r] = Enumerable.Range(points.Count, rings[r].Count).ToArray();
			points.AddRange(rings[r]);
		}

		bool outerCounterClockwise = Polygon2D.SignedArea(rings[0]) < 0;
		for (int r = 1; r < rings.Length; r++)
		{
			// A hole of zero signed area with a positive outer ring also throws, because its sign
			// test comes out false like the flag.
			if (Polygon2D.SignedArea(rings[r]) < 0 == outerCounterClockwise)
				throw new ArgumentException("Every hole must run against the outer ring.", parameterName);
		}

		if (!outerCounterClockwise)
			return EarClipper.Triangulate(points, idOfRing[0], idOfRing[1..]);

		// With the flag set, every ring is reversed before triangulation, and Winding.Reverse is
		// then applied to the result.
		var triangles = EarClipper.Triangulate(points,
			idOfRing[0].Reverse().ToArray(),
			idOfRing[1..].Select(ring => (IReadOnlyList<int>)ring.Reverse().ToArray()).ToArray());
		// The span covers the list's own storage, so the change lands in the returned list without
		// a copy.
		Winding.Reverse(System.Runtime.InteropServices.CollectionsMarshal.AsSpan(triangles));

		return triangles;
	}

	/// <summary>The section's rings, the outer ring first.</summary>
	private static IReadOnlyList<Point2D>[] Rings(Polygon2D polygon)
	{
		// Outer first, then the holes in order; Id and the flat triangulation indices depend on
		// this layout.
		var rings = new IReadOnlyList<Point2D>[1 + polygon.Holes.Count];
		int index = 0;
		rings[index++] = polygon.Outer;
		foreach (var hole in polygon.Holes)
			rings[index++] = hole;
		return rings;
	}

	/// <summary>Throws if the rings of <paramref name="polygon"/> overlap, cross, or leave the outer ring.</summary>
	private static void ThrowIfRingsOverlap(Polygon2D polygon, string parameterName)
	{
		// The rings are shifted so the outer ring's lowest corner sits at the origin. The relative
		// tolerance then scales with the section's size, not with its distance from the origin.
		double minX = polygon.Outer.Min(p => p.X);
		double minY = polygon.Outer.Min(p => p.Y);
		Point2D[] Shift(IReadOnlyList<Point2D> ring) => ring.Select(p => new Point2D(p.X - minX, p.Y - minY)).ToArray();

		var shifted = new Polygon2D(Shift(polygon.Outer), polygon.Holes.Select(Shift).ToArray());
		var rings = Rings(shifted);
		// For a section 500 units across, the tolerance is 5e-10.
		double tolerance = 1e-12 * rings.SelectMany(ring => ring).Max(p => Math.Max(Math.Abs(p.X), Math.Abs(p.Y)));

		// Includes each ring's closing edge from its last point back to its first.
		double perimeter = rings.Sum(ring => ring.Select((p, i) => Point2D.Distance(p, ring[(i + 1) % ring.Count])).Sum());
		var clean = PolygonOperations.Subtract([shifted], [], tolerance);
		double cleanedArea = clean.Sum(piece => piece.Area);

		// The area may drift by one tolerance-wide band along every edge: a perimeter of 2000 at
		// 5e-10 allows 1e-6. Area is unchanged by the shift, so it can be compared with the
		// unshifted polygon.
		if (Math.Abs(cleanedArea - polygon.Area) > perimeter * tolerance)
			throw new ArgumentException("The polygon's rings overlap, cross, or leave the outer ring. Clean it with PolygonOperations.Subtract first.", parameterName);
	}

	/// <summary>Adds every boundary point as a solid vertex; the arrays mirror the rings' point ids.</summary>
	private static int[][] Place(SolidBuilder builder, IReadOnlyList<Point2D>[] rings, Matrix44 placement)
	{
		var ids = new int[rings.Length][];
		for (int r = 0; r < rings.Length; r++)
		{
			ids[r] = new int[rings[r].Count];
			for (int i = 0; i < ids[r].Length; i++)
				ids[r][i] = builder.Vertex(placement * new Point3D(rings[r][i].X, rings[r][i].Y, 0.0));
		}
		return ids;
	}

	/// <summary>The solid's vertex for a point on the triangulation's flat array.</summary>
	private static int Id(int[][] ids, int flatIndex)
	{
		// Walks the rings in their flat order: with rings of 4 and 3 points, flat index 5 is point
		// 1 of the second ring.
		foreach (var ring in ids)
		{
			if (flatIndex < ring.Length)
				return ring[flatIndex];
			flatIndex -= ring.Length;
		}
		// Only reached when the index is past the last ring's points.
		throw new ArgumentOutOfRangeException(nameof(flatIndex));
	}
}
