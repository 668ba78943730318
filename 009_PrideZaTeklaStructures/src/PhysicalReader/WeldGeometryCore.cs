using System;
using System.Collections.Generic;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// A point or direction in millimetres, with the arithmetic the derivation
	/// needs and nothing of Tekla's own.
	/// </summary>
	internal readonly struct WeldVector
	{
		internal WeldVector(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		internal double X { get; }

		internal double Y { get; }

		internal double Z { get; }

		/// <summary>
		/// The Euclidean length, in millimetres.
		/// </summary>
		internal double Length => Math.Sqrt(Dot(this, this));

		internal WeldVector Unit()
		{
			double length = Length;
			// A vector no longer than 1e-12 comes back as the zero vector instead of being divided
			// by its length.
			return length > 1e-12 ? this * (1.0 / length) : default;
		}

		internal static double Dot(WeldVector a, WeldVector b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;

		/// <summary>
		/// Right-handed: Cross(X, Y) is Z.
		/// </summary>
		internal static WeldVector Cross(WeldVector a, WeldVector b)
			=> new WeldVector(
				a.Y * b.Z - a.Z * b.Y,
				a.Z * b.X - a.X * b.Z,
				a.X * b.Y - a.Y * b.X);

		public static WeldVector operator +(WeldVector a, WeldVector b) => new WeldVector(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

		public static WeldVector operator -(WeldVector a, WeldVector b) => new WeldVector(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

		public static WeldVector operator *(WeldVector a, double k) => new WeldVector(a.X * k, a.Y * k, a.Z * k);
	}

	/// <summary>One straight run of a weld, millimetres.</summary>
	internal readonly struct WeldSegment
	{
		internal WeldSegment(WeldVector start, WeldVector end)
		{
			Start = start;
			End = end;
		}

		internal WeldVector Start { get; }

		internal WeldVector End { get; }
	}

	/// <summary>
	/// One face of a solid: its normal and every loop's outline in order.
	/// </summary>
	internal sealed class WeldSolidFace
	{
		/// <summary>
		/// Keeps the lists it is given and does not copy them.
		/// </summary>
		internal WeldSolidFace(WeldVector normal, IReadOnlyList<IReadOnlyList<WeldVector>> loops)
		{
			Normal = normal;
			Loops = loops;
		}

		internal WeldVector Normal { get; }

		internal IReadOnlyList<IReadOnlyList<WeldVector>> Loops { get; }
	}

	/// <summary>
	/// What the line derivation found: the part whose edge the weld lies on, the
	/// rule that decided it, the lines and the direction across each.
	/// </summary>
	internal sealed class WeldLineDerivationResult
	{
		internal WeldLineDerivationResult(
			WeldEdgePart edgePart,
			WeldEdgeRule rule,
			IReadOnlyList<WeldSegment> lines,
			IReadOnlyList<WeldVector?> across = null)
		{
			EdgePart = edgePart;
			Rule = rule;
			Lines = lines;
			// With no across given, there is one null per line, so Across[i] always belongs to
			// Lines[i].
			Across = across ?? new WeldVector?[lines.Count];
		}

		internal WeldEdgePart EdgePart { get; }

		internal WeldEdgeRule Rule { get; }

		internal IReadOnlyList<WeldSegment> Lines { get; }

		/// <summary>
		/// The unit vector across each line in the plane of the edge part's face,
		/// or null where the line was not decided.
		/// </summary>
		internal IReadOnlyList<WeldVector?> Across { get; }
	}
}
