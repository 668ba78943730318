using PrideZa.ConnectionBasicTypes.Data;

namespace PrideZa.ConnectionBasicTypes.Check.Helpers
{
	/// <summary>Rules on the result of an anchor check: which checks the standards leave out for the anchor.</summary>
	public static class AnchorCheckResultsHelper
	{
		/// <summary>
		/// The anchor's tension cone overlaps anchors of another base plate, and the cone check in tension was run: the
		/// breakout and pry-out in tension are then out of the standards' scope.
		/// </summary>
		public static bool ShouldShowAnchorsInteractingInTensionWarning(AnchorCheckResDataExt ctx)
			=> ctx.IsAnchorInteractingInTensionWithAnchorsOfAnotherBasePlate && (ctx.ConeBreakoutCheckType & ConeBreakoutCheckType.TensionConeFailure) != 0;

		/// <summary>The anchor's shear edge failure overlaps anchors of another base plate, and the edge check was run.</summary>
		public static bool ShouldShowAnchorsInteractingInShearWarning(AnchorCheckResDataExt ctx)
			=> ctx.IsAnchorInteractingInShearWithAnchorsOfAnotherBasePlate && (ctx.ConeBreakoutCheckType & ConeBreakoutCheckType.ShearEdgeFailure) != 0;

		/// <summary>Base plates on one concrete block sit on more than one of its surfaces.</summary>
		public static bool ShouldShowMultiSurfaceAnchorageWarning(IAnchorFormulasContext ctx)
			=> ctx is AnchorCheckResDataExt anchor && anchor.AreMoreWinklersOnOneConcreteBlockAndMoreSurfaces;
	}
}
