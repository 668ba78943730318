using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Geometry;

namespace PrideZa.Common.MeshGeometry;

/// <summary>
/// A planar section made of an outer ring and holes. Each ring is a new array without repeated or
/// closing points and has at least three points.
/// </summary>
public sealed class Polygon2D
{
	/// <exception cref="ArgumentNullException"><paramref name="outer"/> is null.</exception>
	/// <exception cref="ArgumentException">The outer ring is degenerate.</exception>
	public Polygon2D(IReadOnlyList<Point2D> outer)
		: this(outer, Array.Empty<IReadOnlyList<Point2D>>()) { }

	/// <exception cref="ArgumentNullException"><paramref name="outer"/> or <paramref name="holes"/> is null.</exception>
	/// <exception cref="ArgumentException">A hole is null, or a ring is degenerate.</exception>
	public Polygon2D(IReadOnlyList<Point2D> outer, IReadOnlyList<IReadOnlyList<Point2D>> holes)
	{
		ArgumentNullException.ThrowIfNull(outer);
		ArgumentNullException.ThrowIfNull(holes);

		Outer = ToRing(outer, nameof(outer));
		var rings = new IReadOnlyList<Point2D>[holes.Count];
		for (int i = 0; i < holes.Count; i++)
			rings[i] = ToRing(holes[i] ?? throw new ArgumentException("A hole is null.", nameof(holes)), nameof(holes));
		Holes = rings;
	}

	/// <summary>The outer ring, of at least three points.</summary>
	public IReadOnlyList<Point2D> Outer { get; }

	/// <summary>The holes, each of at least three points.</summary>
	public IReadOnlyList<IReadOnlyList<Point2D>> Holes { get; }

	/// <summary>The area of the section, net of its holes.</summary>
	public double Area
	{
		get
		{
			// Absolute values make the area independent of ring direction. A region where holes
			// overlap is subtracted twice, which is what ThrowIfRingsOverlap's area comparison
			// detects.
			double area = Math.Abs(SignedArea(Outer));
			foreach (var hole in Holes)
				area -= Math.Abs(SignedArea(hole));
			return area;
		}
	}

	/// <summary>The polygon with the outline and the openings of <paramref name="region"/> as its rings.</summary>
	/// <param name="region">The face's region; it may have no opening.</param>
	/// <param name="maxArcAngle">The largest angle an arc's chord may span, in radians.</param>
	/// <returns>The polygon of the section.</returns>
	/// <exception cref="ArgumentNullException"><paramref name="region"/> is null.</exception>
	public static Polygon2D FromRegion(Region2D region, double maxArcAngle)
	{
		ArgumentNullException.ThrowIfNull(region);

		var holes = new IReadOnlyList<Point2D>[region.Openings.Count];
		for (int i = 0; i < holes.Length; i++)
			holes[i] = RingPoints(region.Openings[i], maxArcAngle);

		return new Polygon2D(RingPoints(region.Outline, maxArcAngle), holes);
	}

	/// <summary>The signed area of the ring, positive when it runs counterclockwise.</summary>
	internal static double SignedArea(IReadOnlyList<Point2D> ring)
	{
		double twice = 0;
		// A fan around the first point keeps the products small for rings far from the origin. The
		// unit square (0,0),(1,0),(1,1),(0,1) gives twice = 2 and area 1. An empty ring throws
		// here.
		var around = ring[0];
		for (int i = 1; i < ring.Count - 1; i++)
		{
			var a = ring[i] - around;
			var b = ring[i + 1] - around;
			twice += a.X * b.Y - a.Y * b.X;
		}
		return twice / 2;
	}

	/// <summary>The points of a ring, with the repeated closing point dropped.</summary>
	private static List<Point2D> RingPoints(PolyLine2D polyline, double maxArcAngle)
	{
		var points = polyline.ToPoints(maxArcAngle);
		if (polyline.IsClosed)
			points.RemoveAt(points.Count - 1); // to points closes a ring by repeating its first point
		return points;
	}

	private static Point2D[] ToRing(IReadOnlyList<Point2D> points, string parameterName)
	{
		var ring = new List<Point2D>(points.Count);
		foreach (var point in points)
		{
			// Only consecutive exact duplicates are dropped; equal points elsewhere in the ring
			// stay.
			if (ring.Count == 0 || ring[^1] != point) // drop repeated points
				ring.Add(point);
		}

		while (ring.Count > 1 && ring[^1] == ring[0])
			ring.RemoveAt(ring.Count - 1); // the ring closes itself, so its closing points are dropped

		// A, A, B, A reduces to A, B and throws here. Three collinear points pass, giving zero
		// area.
		if (ring.Count < 3)
			throw new ArgumentException("A ring needs at least three distinct points.", parameterName);
		return ring.ToArray();
	}
}
