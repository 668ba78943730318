using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Decides which of the two parts an atomic weld lies on the edge of and draws
	/// the weld's line across the middle of that part's face.
	///
	/// Nothing here needs Tekla: the parts' solids and the weld's runs arrive as
	/// dependency-free geometry in millimetres.
	/// </summary>
	internal static class WeldLineDerivation
	{
		/// <summary>How much wider than the narrowest chord a chord may be and still count.</summary>
		private const double PointTolerance = 0.5;
		/// <summary>
		/// One degree gives ParallelSine ≈ 0.01745 and OpposedCosine ≈ 0.99985.
		/// </summary>
		private const double AngleDegrees = 1;
		/// <summary>The largest distance between a face and the weld or the opposed face.</summary>
		private const double MaxGap = 3.0;
		/// <summary>The width ratio below which a near face is the edge of its part.</summary>
		private const double NarrowRatio = 0.5;
		/// <summary>How far from a chord's end the weld's line may lie and still be on the edge.</summary>
		private const double EdgeTolerance = 2.0;

		/// <summary>
		/// The samples stay between 10% and 90% of the run, clear of its ends.
		/// </summary>
		private static readonly double[] ChordSamples = { 0.1, 0.3, 0.5, 0.7, 0.9 };
		private static readonly double ParallelSine = Math.Sin(AngleDegrees * Math.PI / 180);
		private static readonly double OpposedCosine = Math.Cos(AngleDegrees * Math.PI / 180);

		internal static WeldLineDerivationResult Derive(
			IReadOnlyList<WeldSegment> segments,
			IReadOnlyList<WeldSolidFace> firstPartFaces,
			IReadOnlyList<WeldSolidFace> secondPartFaces)
		{
			// Zero-length runs are dropped first, so decisions[i] always belongs to lines[i].
			var lines = segments.Where(s => (s.End - s.Start).Length > 1e-9).ToList();
			var first = Prepare(firstPartFaces);
			var second = Prepare(secondPartFaces);

			var decisions = lines.Select(s => Decide(first, second, s.Start, s.End)).ToList();
			var decided = decisions.Where(d => d.Part != WeldEdgePart.Unknown).ToList();
			// With no lines at all, the rule is MissingSolid. Otherwise the first line's rule
			// explains why nothing was decided.
			if (decided.Count == 0)
			{
				return new WeldLineDerivationResult(
					WeldEdgePart.Unknown, decisions.Count > 0 ? decisions[0].Rule : WeldEdgeRule.MissingSolid, Canonical(lines));
			}

			// Lines that name different parts leave the whole weld undecided.
			if (decided.Any(d => d.Part != decided[0].Part))
			{
				return new WeldLineDerivationResult(
					WeldEdgePart.Unknown, WeldEdgeRule.SegmentsDisagree, Canonical(lines));
			}

			// A decided line takes its mid-plane line. An undecided one keeps its raw run.
			var resolved = decisions
				.Select((d, i) => d.Line ?? lines[i])
				.ToList();

			return new WeldLineDerivationResult(
				decided[0].Part,
				decided[0].Rule,
				Canonical(resolved),
				decisions.Select(d => d.Across).ToList());
		}

		/// <summary>
		/// Every line the rules were given, canonicalized - what a derivation of
		/// unknown edge part falls back to.
		/// </summary>
		internal static IReadOnlyList<WeldSegment> RawLines(IReadOnlyList<WeldSegment> segments)
			=> Canonical(segments.Where(s => (s.End - s.Start).Length > 1e-9));

		/// <summary>
		/// Every face whose first loop has at least three vertices, with its normal made
		/// unit, its loops of three or more vertices, and the first of those loops' first
		/// vertex as its origin.
		/// </summary>
		private static List<Face> Prepare(IReadOnlyList<WeldSolidFace> faces)
		{
			var prepared = new List<Face>();
			foreach (var face in faces)
			{
				var loops = face.Loops.Where(l => l.Count >= 3).ToList();
				// The first loop has at least three vertices, so it survives the filter as
				// loops[0] and supplies the origin.
				if (face.Loops.Count == 0 || face.Loops[0].Count < 3)
				{
					continue;
				}

				prepared.Add(new Face
				{
					Normal = face.Normal.Unit(),
					Origin = loops[0][0],
					Loops = loops
				});
			}

			return prepared;
		}

		/// <summary>A decision that names no part, with the rule that left it open.</summary>
		private static WeldLineDerivation.Decision Undecided(WeldEdgeRule rule)
			=> new WeldLineDerivation.Decision { Part = WeldEdgePart.Unknown, Rule = rule };

		private static WeldLineDerivation.Decision Decide(
			List<Face> first, List<Face> second, WeldVector a, WeldVector b)
		{
			// The opposed pair of near faces, one of each part, lying closest together
			// is where the parts meet.
			var byGap = new List<(NearFace Near, NearFace Other, double Gap)>();
			var otherNear = NearFaces(second, a, b);
			foreach (var near in NearFaces(first, a, b))
			{
				foreach (var other in otherNear)
				{
					// The normals must point within one degree of opposite ways.
					if (WeldVector.Dot(near.Face.Normal, other.Face.Normal) > -OpposedCosine)
					{
						continue;
					}

					// The distance between the two planes, measured along the near face's normal.
					double gap = Math.Abs(WeldVector.Dot(other.Face.Origin - near.Face.Origin, near.Face.Normal));
					if (gap <= MaxGap)
					{
						byGap.Add((near, other, gap));
					}
				}
			}

			if (byGap.Count == 0)
			{
				return Undecided(WeldEdgeRule.NoContactPair);
			}

			// On equal gaps, the earliest pair is kept, because the comparison is strict.
			var closest = byGap[0];
			foreach (var pair in byGap)
			{
				if (pair.Gap < closest.Gap)
				{
					closest = pair;
				}
			}

			var (firstNear, secondNear, _) = closest;

			// First is tried before Second, so when both are narrow, First is taken.
			foreach (var (part, near, other) in new[]
					 {
						 (WeldEdgePart.First, firstNear, secondNear),
						 (WeldEdgePart.Second, secondNear, firstNear)
					 })
			{
				// A face counts as narrow when it is at most half the other face's width. For
				// example, a 10 mm web against a 200 mm flange: 10 ≤ 100.
				if (near.Width > NarrowRatio * other.Width)
				{
					continue;
				}

				// A narrow face whose narrowest chord has no end within 2 mm of the line stops the
				// decision here. The other part is not tried.
				if (!(NarrowestChord(near.Face, a, b, out double lineCoordinate) is { } chord)
					|| Math.Min(Math.Abs(lineCoordinate - chord.Min), Math.Abs(lineCoordinate - chord.Max)) > EdgeTolerance)
				{
					return Undecided(WeldEdgeRule.NarrowFaceLineInside);
				}

				// Across lies in the face's plane, perpendicular to the weld.
				return MidPlaneLine(near.Face, a, b) is { } line
					? new WeldLineDerivation.Decision
					{
						Part = part,
						Rule = WeldEdgeRule.TJoint,
						Line = line,
						Across = WeldVector.Cross(near.Face.Normal, (b - a).Unit()).Unit()
					}
					: Undecided(WeldEdgeRule.NoChord);
			}

			// Exactly one of the two faces having the line on its outline gives LapJointUnknown.
			// Both or neither gives a tie.
			if (firstNear.OnBoundary != secondNear.OnBoundary)
			{
				return Undecided(WeldEdgeRule.LapJointUnknown);
			}

			return Undecided(WeldEdgeRule.Tie);
		}

		/// <summary>
		/// Every face parallel to the weld and close to its mid-point, covering at least
		/// half of the weld's length and reaching across its line, each with the width of
		/// its narrowest chord (or its whole extent across the weld where there is none)
		/// and whether the weld's line sits on the face's outline.
		/// </summary>
		private static List<NearFace> NearFaces(List<Face> faces, WeldVector a, WeldVector b)
		{
			var direction = (b - a).Unit();
			var mid = (a + b) * 0.5;
			var near = new List<NearFace>();
			foreach (var face in faces)
			{
				// Parallel to the weld and close to its mid-point.
				if (Math.Abs(WeldVector.Dot(face.Normal, direction)) > ParallelSine
					|| Math.Abs(WeldVector.Dot(mid - face.Origin, face.Normal)) > MaxGap)
				{
					continue;
				}

				// Covering at least half of the weld's length.
				Extent(face, direction, out double lowDir, out double highDir);
				double along0 = Math.Min(WeldVector.Dot(a, direction), WeldVector.Dot(b, direction));
				double along1 = Math.Max(WeldVector.Dot(a, direction), WeldVector.Dot(b, direction));
				// For example, a weld spanning 0..100 along its direction and a face spanning
				// 40..200 overlap by 60. That is at least 50, so the face is kept.
				if (Math.Min(highDir, along1) - Math.Max(lowDir, along0) < NarrowRatio * (along1 - along0))
				{
					continue;
				}

				// Reaching across the weld's line.
				var up = WeldVector.Cross(face.Normal, direction);
				Extent(face, up, out double low, out double high);
				double lineCoordinate = WeldVector.Dot(mid, up);
				if (lineCoordinate < low - MaxGap || lineCoordinate > high + MaxGap)
				{
					continue;
				}

				// This pattern always matches, so every face that passes the checks is added. With
				// no chord, its width is its whole extent across the weld.
				if (NarrowestChord(face, a, b, out _) is var chord)
				{
					near.Add(new NearFace
					{
						Face = face,
						Width = chord is null ? high - low : chord.Value.Max - chord.Value.Min,
						OnBoundary = Math.Min(Math.Abs(lineCoordinate - low), Math.Abs(lineCoordinate - high))
							<= NarrowRatio
					});
				}
			}

			return near;
		}

		private static void Extent(Face face, WeldVector direction, out double min, out double max)
		{
			// Only the first loop sets the extent.
			min = double.MaxValue;
			max = double.MinValue;
			foreach (var v in face.Loops[0])
			{
				double d = WeldVector.Dot(v, direction);
				if (d < min)
				{
					min = d;
				}

				if (d > max)
				{
					max = d;
				}
			}
		}

		/// <summary>
		/// The chords the face's loops cut at each sample along the weld, measured across
		/// the weld in the face's plane, keeping only those that reach the weld's line.
		/// </summary>
		private static List<(double Min, double Max)> Chords(
			Face face, WeldVector a, WeldVector b, out double lineCoordinate)
		{
			var direction = (b - a).Unit();
			var up = WeldVector.Cross(face.Normal, direction);
			// Up is perpendicular to the weld's direction, so a and b give the same coordinate.
			lineCoordinate = WeldVector.Dot(a, up);
			double line = lineCoordinate;
			var chords = new List<(double Min, double Max)>();
			foreach (var t in ChordSamples)
			{
				double cut = WeldVector.Dot(a + (b - a) * t, direction);
				var hits = new List<double>();
				foreach (var loop in face.Loops)
				{
					for (int i = 0; i < loop.Count; i++)
					{
						var p = loop[i];
						var q = loop[(i + 1) % loop.Count];
						double pd = WeldVector.Dot(p, direction);
						double qd = WeldVector.Dot(q, direction);
						// Half-open test: an edge counts only if its ends lie on different sides
						// of the cut. A vertex lying exactly on the cut is then not counted twice.
						if ((pd > cut) != (qd > cut))
						{
							double pu = WeldVector.Dot(p, up);
							double qu = WeldVector.Dot(q, up);
							// Linear interpolation. The test above guarantees that pd and qd
							// differ.
							hits.Add(pu + (qu - pu) * (cut - pd) / (qd - pd));
						}
					}
				}

				// Sorted hits pair up as entry and exit. An odd last hit is left unpaired.
				hits.Sort();
				for (int i = 0; i + 1 < hits.Count; i += 2)
				{
					// Only chords within reach of the weld's line.
					if (hits[i] - MaxGap <= line && line <= hits[i + 1] + MaxGap)
					{
						chords.Add((hits[i], hits[i + 1]));
					}
				}
			}

			return chords;
		}

		/// <summary>
		/// The narrowest of the face's chords across the weld, or null where there is none.
		/// </summary>
		private static (double Min, double Max)? NarrowestChord(
			Face face, WeldVector a, WeldVector b, out double lineCoordinate)
		{
			(double Min, double Max)? narrowest = null;
			foreach (var chord in Chords(face, a, b, out lineCoordinate))
			{
				if (narrowest is null || chord.Max - chord.Min < narrowest.Value.Max - narrowest.Value.Min)
				{
					narrowest = chord;
				}
			}

			return narrowest;
		}

		/// <summary>
		/// The weld's line moved onto the face's plane and across to the middle of its
		/// chords; null where the face has no chord across the weld.
		/// </summary>
		private static WeldSegment? MidPlaneLine(Face face, WeldVector a, WeldVector b)
		{
			var chords = Chords(face, a, b, out double lineCoordinate);
			if (chords.Count == 0)
			{
				return null;
			}

			// Only the chords about as narrow as the narrowest one set the middle.
			double narrowest = chords.Min(c => c.Max - c.Min);
			// Chords within 0.5 mm of the narrowest one count as equally narrow.
			var chord = chords.Where(c => c.Max - c.Min <= narrowest + PointTolerance).ToList();

			// How far the chords' middle lies from the weld's line. For example, a chord of 0..10
			// with the line at 0 gives 5.
			double mid = chord.Average(c => (c.Min + c.Max) / 2) - lineCoordinate;
			// The second term moves the line onto the face's plane along its normal.
			var offset = WeldVector.Cross(face.Normal, (b - a).Unit()) * mid
				+ face.Normal * WeldVector.Dot(face.Origin - a, face.Normal);
			return new WeldSegment(a + offset, b + offset);
		}

		/// <summary>
		/// Rounds every segment to one decimal and orders its ends, so a segment and
		/// its reverse come out the same.
		/// </summary>
		private static IReadOnlyList<WeldSegment> Canonical(IEnumerable<WeldSegment> segments)
			=> segments
				.Select(s =>
				{
					var start = Round(s.Start);
					var end = Round(s.End);
					// Ends are ordered by x, then y, then z. Equal ends keep their order.
					return Precedes(end, start) ? new WeldSegment(end, start) : new WeldSegment(start, end);
				})
				.ToList();

		private static WeldVector Round(WeldVector v) => new WeldVector(Round(v.X), Round(v.Y), Round(v.Z));

		/// <summary>
		/// Adding zero turns -0.0 into 0.0. AwayFromZero makes 2.25 round to 2.3.
		/// </summary>
		private static double Round(double value) => Math.Round(value, 1, MidpointRounding.AwayFromZero) + 0;

		private static bool Precedes(WeldVector a, WeldVector b)
			=> a.X != b.X ? a.X < b.X : a.Y != b.Y ? a.Y < b.Y : a.Z < b.Z;

		private sealed class Face
		{
			internal WeldVector Normal;
			internal WeldVector Origin;
			internal IReadOnlyList<IReadOnlyList<WeldVector>> Loops;
		}

		private sealed class NearFace
		{
			internal Face Face;
			internal double Width;
			internal bool OnBoundary;
		}

		private sealed class Decision
		{
			internal WeldEdgePart Part;
			internal WeldEdgeRule Rule;
			internal WeldSegment? Line;
			internal WeldVector? Across;
		}
	}
}
