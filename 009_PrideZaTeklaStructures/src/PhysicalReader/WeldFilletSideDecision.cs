using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace PrideZa.TeklaStructures.PhysicalReader
{
	/// <summary>
	/// Which side of its line a one-sided fillet lies on. Works only on the core's
	/// own types, so the decision can be tested without Tekla loaded.
	/// </summary>
	internal static class WeldFilletSideDecision
	{
		/// <summary>
		/// How far past the mid-plane an extreme of the solid may lie and still
		/// count as on it.
		/// </summary>
		private const double Tolerance = 0.5;

		/// <summary>
		/// A one-sided fillet is a weld that is not around the section with a
		/// fillet on one side and nothing on the other.
		/// </summary>
		internal static bool IsOneSidedFillet(int typeAbove, int typeBelow, bool aroundWeld)
		{
			// Either side may carry the 10, but not both.
			return !aroundWeld && ((typeAbove == 10 && typeBelow == 0)
				|| (typeAbove == 0 && typeBelow == 10));
		}

		/// <summary>
		/// Across, turned toward the side of the line the weld's solid lies on, for a
		/// one-sided fillet whose single line was decided; null otherwise, with the
		/// reason saying why.
		///
		/// Worked in millimetres.
		/// </summary>
		internal static WeldVector? Decide(
			bool oneSidedFillet,
			bool edgePartKnown,
			WeldLineDerivationResult derivation,
			Func<IReadOnlyList<WeldVector>> solidVertices,
			out string reason)
		{
			if (!oneSidedFillet)
			{
				reason = "not a one-sided fillet";
				return null;
			}

			if (!edgePartKnown)
			{
				reason = "edge part unknown";
				return null;
			}

			// A side is given only for a single line. A null across means that line's edge part
			// was not decided.
			if (derivation.Lines.Count != 1 || derivation.Across[0] == null)
			{
				// This separates one undecided line from zero or several lines.
				reason = derivation.Lines.Count == 1
					? "edge part not decided at the line"
					: $"{derivation.Lines.Count} lines";
				return null;
			}

			// The vertices are fetched only after the cheaper checks pass.
			var vertices = solidVertices();
			if (vertices.Count < 3)
			{
				reason = "no weld solid";
				return null;
			}

			var across = derivation.Across[0]!.Value;
			var origin = derivation.Lines[0].Start;
			// Each vertex's signed distance from the line along the unit across vector, in
			// millimetres.
			var onLine = vertices.Select(v => WeldVector.Dot(v - origin, across)).ToList();
			double solidMin = onLine.Min();
			double solidMax = onLine.Max();

			// Where the solid stands all on one side of the line, that is the welded side.
			if (solidMin >= -Tolerance && solidMax > Tolerance)
			{
				reason = "solid on the positive side";
				return across;
			}

			// Mirrors the positive case. For example, a min of -4 and a max of 0.3 gives the
			// negative side. A min of -2 and a max of 4 straddles the line and gives no side. Both
			// within ±0.5 also gives no side.
			if (solidMax <= Tolerance && solidMin < -Tolerance)
			{
				reason = "solid on the negative side";
				return across * -1;
			}

			// The invariant culture keeps the decimal point the same on every machine.
			reason = $"solid {solidMin.ToString("0.0", CultureInfo.InvariantCulture)} " +
				$"to {solidMax.ToString("0.0", CultureInfo.InvariantCulture)} " +
				$"mm across the mid-plane, no side";
			return null;
		}
	}
}
