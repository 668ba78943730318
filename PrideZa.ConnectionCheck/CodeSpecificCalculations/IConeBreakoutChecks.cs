namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
	/// <summary>The rules of a code that shape the concrete breakout bodies of anchors.</summary>
	public interface IConeBreakoutChecks
	{
		/// <summary>Half the width of a single anchor's tension cone, in effective embedment depths.</summary>
		double TensionConeHalfWidthFactor { get; }

		/// <summary>Half the width of a single anchor's shear breakout on the side face, in edge distances ca1.</summary>
		double ShearConeHalfWidthFactor { get; }

		/// <summary>The edge distance, in embedment depths, under which headed anchors are checked for side-face blow-out.</summary>
		double BlowOutEdgeDistanceFactor { get; }

		/// <summary>
		/// The effective embedment depth of a group that stands close to three or more edges,
		/// given the largest of those edge distances and the largest spacing of the group.
		/// </summary>
		double GetReducedEffectiveEmbedment(double effectiveEmbedment, double largestCloseEdgeDistance, double largestSpacing);

		/// <summary>
		/// The edge distance ca1 of a group in a narrow, thin member, given the larger lateral edge
		/// distance ca2, the member's thickness and the group's spacing along the edge.
		/// </summary>
		double GetReducedEdgeDistance(double edgeDistance, double largestLateralEdgeDistance, double memberThickness, double spacing);
	}
}
