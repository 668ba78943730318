using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using CI.Geometry2D;
using CI.Geometry3D;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Renderer.Adapter.Legacy.Entities;
using PrideZa.Geometry;
using Matrix = System.Windows.Media.Matrix;
using Matrix44 = PrideZa.Geometry.Matrix44;
using Point = System.Windows.Point;
using Point2D = PrideZa.Geometry.Point2D;
using Point3D = PrideZa.Geometry.Point3D;
using Polygon2D = PrideZa.Common.MeshGeometry.Polygon2D;
using Vector = System.Windows.Vector;
using Vector3D = CI.Geometry3D.Vector3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy
{
	/// <summary>
	/// A section swept along its member between two stations through <see cref="Extrusion.Loft"/>,
	/// both rings placed in the section plane at their station and the shell carried into the
	/// member's frame.
	/// </summary>
	internal static class SectionSweep
	{
		/// <summary>
		/// The limit on how far one part may turn when two sections are paired in Sweep.
		/// </summary>
		private const double MaxTaperedChordDegrees = 20;

		/// <summary>
		/// The widest turn one chord of a circular arc may span, thirty degrees.
		/// </summary>
		private const double MaxStraightChordRadians = System.Math.PI / 6;

		/// <summary>
		/// The largest chordal deviation used when no tolerance is given.
		/// </summary>
		private const double MaxStraightDeviation = 0.1;

		/// <summary>
		/// Relative headroom taken off a chord count before it is rounded up, so a count a hair over a
		/// whole number does not gain a whole chord.
		/// </summary>
		private const double Rounding = 1.490116119385e-08;

		/// <summary>
		/// One section swept between two stations: the same ring at both ends, discretised to the
		/// given tolerance, or when it is zero to the smaller of the default deviation and the
		/// section's shortest segment.
		/// </summary>
		public static Solid Extrude(IRegion2D section, Vector3D startOffset, double fromX, Vector3D endOffset, double toX, double rotate, IMatrix44 member, double tolerance)
		{
			// With no tolerance, the chords may be no coarser than the section's shortest segment.
			var deviation = tolerance == 0
				? System.Math.Min(MaxStraightDeviation, GeomTools2D.GetLengthOfSmallestSegment(section))
				: tolerance;
			var ring = Ring(section.Outline, deviation);
			// The same ring is used at both ends, so the loft is a prism between the two stations.
			return Loft((ring, ring),
				section.Openings.Select(o => Ring(o, deviation)).Select(ring => (ring, ring)).ToArray(),
				startOffset, fromX, endOffset, toX, rotate, member);
		}

		/// <summary>
		/// Two sections swept into each other. Null when their openings or segments do not pair up;
		/// openings whose segments do not pair up are left out.
		/// </summary>
		public static Solid Sweep(IRegion2D start, Vector3D startOffset, double fromX, IRegion2D end, Vector3D endOffset, double toX, double rotate, IMatrix44 member)
		{
			// Opening pairs whose segment counts differ come back null from Rings and are removed
			// by OfType, so they are left out.
			var outline = start.Openings.Count == end.Openings.Count ? Rings(start.Outline, end.Outline) : null;
			return outline == null ? null : Loft(outline.Value,
				start.Openings.Zip(end.Openings, Rings).OfType<(Point[] start, Point[] end)>().ToArray(),
				startOffset, fromX, endOffset, toX, rotate, member);
		}

		/// <summary>
		/// The rings placed at their stations, opening pairs that enclose no area at either end dropped,
		/// lofted from the start plane to the end plane and carried into the member's frame.
		/// </summary>
		private static Solid Loft((Point[] start, Point[] end) outline, (Point[] start, Point[] end)[] openings, Vector3D startOffset, double fromX, Vector3D endOffset, double toX, double rotate, IMatrix44 member)
		{
			// Start and end of a pair are dropped together, so both polygons keep the same number
			// of holes in the same order.
			var placed = openings
				.Select(o => (Placed(o.start, startOffset, rotate), Placed(o.end, endOffset, rotate)))
				.Where(o => RegionExtrusion.EnclosesArea(o.Item1) && RegionExtrusion.EnclosesArea(o.Item2))
				.ToArray();
			try
			{
				var holes = new System.Collections.Generic.List<System.Collections.Generic.IReadOnlyList<Point2D>>();
				holes.AddRange(placed.Select(o => o.Item1));
				var start = new Polygon2D(Placed(outline.start, startOffset, rotate), holes);
				holes = new System.Collections.Generic.List<System.Collections.Generic.IReadOnlyList<Point2D>>();
				holes.AddRange(placed.Select(o => o.Item2));
				var end = new Polygon2D(Placed(outline.end, endOffset, rotate), holes);
				// Each section plane sits at its station on local X, and the loft is then placed
				// by the member's origin and axes.
				return Extrusion.Loft(start, Meshes.SectionFrame(new Point3D(fromX, 0, 0)), end, Meshes.SectionFrame(new Point3D(toX, 0, 0)), 0)
					.Transformed(Matrix44.FromAxes(RendererEntity.PointOf(member.Origin), RendererEntity.VectorOf(member.AxisX), RendererEntity.VectorOf(member.AxisY), RendererEntity.VectorOf(member.AxisZ)));
			}
			catch (System.ArgumentException)
			{
				return null;
			}
		}

		/// <summary>
		/// The section's ring shifted by the offset's Y and Z, then turned by the rotation about the
		/// origin.
		/// </summary>
		private static Point2D[] Placed(Point[] ring, Vector3D offset, double rotate)
		{
			var cos = System.Math.Cos(rotate);
			var sin = System.Math.Sin(rotate);
			// Section X goes to Y and section Y to Z, and the offset's X is not used. For example,
			// (1, 0) with no offset and a rotation of π/2 becomes (0, 1).
			return ring.Select(p => (Y: p.X + offset.DirectionY, Z: p.Y + offset.DirectionZ))
				.Select(p => new Point2D(p.Y * cos - p.Z * sin, p.Y * sin + p.Z * cos))
				.ToArray();
		}

		private static Point[] Ring(IPolyLine2D polyline, double deviation)
		{
			var points = new System.Collections.Generic.List<Point> { polyline.StartPoint };
			var from = polyline.StartPoint;
			foreach (ISegment2D segment in polyline.Segments)
			{
				switch (segment)
				{
					case CircularArcSegment2D arc:
						AddHalves(points, from, arc, deviation);
						break;
					case ParabolicArcSegment2D parabolic:
						var ring = new CI.Geometry2D.Polygon2D();
						// Parabolic arcs use a fixed angle and tile count, and the deviation is
						// not applied.
						new ParabolicArc2DDiscretizator { Angle = 5, NumberOfTiles = 4 }.Discretize(from, segment, ring);
						points.AddRange(ring);
						break;
					default:
						points.Add(segment.EndPoint);
						break;
				}
				// A segment holds only its end point, so its start is carried over from the
				// previous segment.
				from = segment.EndPoint;
			}
			return points.ToArray();
		}

		/// <summary>
		/// One circular arc, cut through its mid-point: each half is split into chords on its own and
		/// the mid-point and end point are kept exactly.
		/// </summary>
		private static void AddHalves(System.Collections.Generic.List<Point> ring, Point from, CircularArcSegment2D arc, double deviation)
		{
			// Centre and sense are derived from the segment's start, so the correct start must be
			// passed in.
			var c = arc.GetCentre(ref from);
			var sense = arc.IsCounterClockwise(ref from);
			var radius = (from - c).Length;

			var turn = Turn(from - c, arc.Point - c, sense);
			AddChords(ring, from, c, radius, sense, turn, deviation);
			ring.Add(arc.Point);
			// What is left of the arc's full angle after the first half.
			AddChords(ring, arc.Point, c, radius, sense, arc.GetAngle(ref from) - turn, deviation);
			ring.Add(arc.EndPoint);
		}

		/// <summary>
		/// The angle in degrees from one radius to the other in the arc's sense, between 0 and 360.
		/// </summary>
		private static double Turn(Vector from, Vector to, int sense)
		{
			// AngleBetween is signed degrees, and sense gives the direction of travel. A result of
			// -90 with sense 1 becomes 270.
			var angle = Vector.AngleBetween(from, to) * sense;
			return angle < 0 ? angle + 360 : angle;
		}

		/// <summary>
		/// The inner chord points of a turn of <paramref name="degrees"/> about the centre, the count
		/// taken from <see cref="StraightChords"/>.
		/// </summary>
		private static void AddChords(System.Collections.Generic.List<Point> ring, Point from, Point centre, double radius, int sense, double degrees, double deviation)
		{
			// Each RotateAt step adds to the matrix, so point i is turned by i steps. Only inner
			// points are added, and the caller adds the end point.
			var chords = StraightChords(radius, degrees * System.Math.PI / 180, deviation);
			var rotation = Matrix.Identity;
			for (int i = 1; i < chords; i++)
			{
				rotation.RotateAt(sense * degrees / chords, centre.X, centre.Y);
				ring.Add(rotation.Transform(from));
			}
		}

		/// <summary>
		/// The chord count that puts <paramref name="radians"/> of a <paramref name="radius"/>-circle into
		/// chords whose sagitta is at most <paramref name="deviation"/>, at least two, and raised so no
		/// chord spans more than <see cref="MaxStraightChordRadians"/>.
		/// </summary>
		private static int StraightChords(double radius, double radians, double deviation)
		{
			// Sagitta rule: one chord spans 2·acos((r−d)/r). With r=1 and d=0.1 a chord spans
			// 0.902 rad, so a quarter turn needs 2 chords.
			var requested = Ceiling(radians / (2 * System.Math.Acos((radius - deviation) / radius)));
			// A zero deviation gives infinity, and a zero radius gives NaN. Both fall back to two
			// chords, as does any count below two.
			var chords = double.IsFinite(requested) && requested >= 2 ? (int)requested : 2;
			// This cap only raises the count. For the quarter turn, 1.571/2 is over π/6, so the
			// count becomes 3. Rounding keeps a count such as 3.0000001 at 3.
			return radians / chords > MaxStraightChordRadians
				? (int)Ceiling(radians / MaxStraightChordRadians)
				: chords;
		}

		/// <summary>
		/// <c>Math.Ceiling</c> of <c>value</c> less the <see cref="Rounding"/> headroom.
		/// </summary>
		private static double Ceiling(double value) => System.Math.Ceiling(value * (1 - Rounding));

		/// <summary>
		/// The two polylines walked segment by segment, each pair split into the same number of parts
		/// so both rings get matching vertices. Null when the segment counts differ.
		/// </summary>
		private static (Point[] start, Point[] end)? Rings(IPolyLine2D start, IPolyLine2D end)
		{
			// Vertices must pair one-to-one across the loft, so segments are matched by index.
			if (start.Segments.Count != end.Segments.Count)
				return null;
			var outlineFrom = new[] { start.StartPoint }.ToList();
			var outlineTo = new[] { end.StartPoint }.ToList();
			var from = start.StartPoint;
			var to = end.StartPoint;
			for (int i = 0; i < start.Segments.Count; i++)
			{
				var segment = start.Segments[i];
				var partner = end.Segments[i];
				// The larger of the two counts, so both rings gain the same number of points. For
				// example, a 90° arc gives ceil(4.5)=5 parts.
				var sweep = System.Math.Max(TaperedChords(segment, from), TaperedChords(partner, to));
				for (int chord = 1; chord < sweep; chord++)
				{
					// Points are placed at equal parameter fractions on each segment, measured
					// from that segment's start.
					outlineFrom.Add(segment.GetPointOnSegment(ref from, (double)chord / sweep));
					outlineTo.Add(partner.GetPointOnSegment(ref to, (double)chord / sweep));
				}
				outlineFrom.Add(from = segment.EndPoint);
				outlineTo.Add(to = partner.EndPoint);
			}
			return (outlineFrom.ToArray(), outlineTo.ToArray());
		}

		/// <summary>
		/// How many parts a segment is split into — one for a straight run, otherwise the count that
		/// lets no part turn by more than <see cref="MaxTaperedChordDegrees"/>, at least two for a
		/// circular arc and four for a parabolic one.
		/// </summary>
		private static int TaperedChords(ISegment2D segment, Point from)
			=> segment switch
			{
				CircularArcSegment2D arc => System.Math.Max((int)System.Math.Ceiling(arc.GetAngle(ref from) / MaxTaperedChordDegrees), 2),
				ParabolicArcSegment2D parabolic => System.Math.Max((int)System.Math.Ceiling(System.Math.Abs(parabolic.GetAngle(ref from)) / MaxTaperedChordDegrees), 4),
				_ => 1
			};
	}
}
