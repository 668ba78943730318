using System;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.AISC
{
	/// <summary>The breakout bodies of anchors by ACI 318 (chapter 17), which AISC 360 base plates take.</summary>
	public class ConeBreakoutChecksAISC : IConeBreakoutChecks
	{
		/// <summary>The projected cone reaches 1.5·hef from an anchor (ACI 318, 17.6.2.1).</summary>
		public double TensionConeHalfWidthFactor => 1.5;

		/// <summary>The shear breakout reaches 1.5·ca1 to each side (ACI 318, 17.7.2.1).</summary>
		public double ShearConeHalfWidthFactor => 1.5;

		/// <summary>Side-face blow-out applies where ca1 is under 0.4·hef (ACI 318, 17.6.4.1).</summary>
		public double BlowOutEdgeDistanceFactor => 0.4;

		/// <summary>
		/// ACI 318, 17.6.2.1.2: with three or more edges closer than 1.5·hef, hef is taken as the
		/// larger of ca,max/1.5 and s/3, but not more than hef. For example ca,max 0.15 m and s 0.3 m
		/// give 0.1 m.
		/// </summary>
		public double GetReducedEffectiveEmbedment(double effectiveEmbedment, double largestCloseEdgeDistance, double largestSpacing)
		{
			return Math.Min(effectiveEmbedment, Math.Max(largestCloseEdgeDistance / 1.5, largestSpacing / 3.0));
		}

		/// <summary>
		/// ACI 318, 17.7.2.1.2: where both ca2 and the member thickness ha are under 1.5·ca1, ca1 is
		/// taken as the largest of ca2,max/1.5, ha/1.5 and s/3. Otherwise ca1 stays.
		/// </summary>
		public double GetReducedEdgeDistance(double edgeDistance, double largestLateralEdgeDistance, double memberThickness, double spacing)
		{
			if (largestLateralEdgeDistance < 1.5 * edgeDistance && memberThickness < 1.5 * edgeDistance)
			{
				return Math.Min(edgeDistance, Math.Max(Math.Max(largestLateralEdgeDistance / 1.5, memberThickness / 1.5), spacing / 3.0));
			}

			return edgeDistance;
		}
	}
}
