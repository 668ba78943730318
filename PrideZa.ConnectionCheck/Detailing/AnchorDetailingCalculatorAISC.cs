using System;
using System.Collections.Generic;
using System.Linq;
using CI.Connections.Data.Detailing;
using CI.Geometry3D;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing.Data;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.Detailing
{
	/// <summary>
	/// The detailing rules of an anchor by AISC 360 and ACI 318: its pitch to the other anchors of
	/// its plates ("p", ACI 318, 17.9.2), its distance to the edges of the base plate ("e", AISC 360,
	/// J3.4) and its distance to the edges of the concrete block ("c", ACI 318, 17.9.2).
	/// </summary>
	public class AnchorDetailingCalculatorAISC : BoltDetailingCalculator
	{
		private readonly IConnector anchor;
		private readonly IOpenAnchorGrid anchorGrid;
		private readonly AnchorDetailingData detailingData;
		private readonly IDetailingConstraints detailingConstraints;

		public AnchorDetailingCalculatorAISC(IConnector anchor, IOpenAnchorGrid anchorGrid, AnchorDetailingData detailingData, IDetailingConstraints detailingConstraints, DetailingChecksAnchor detailingChecks, AnchorCheckResDataExt anchorCheckData)
			: base(anchor, detailingData, detailingConstraints, anchorCheckData, detailingChecks)
		{
			this.anchor = anchor;
			this.anchorGrid = anchorGrid ?? throw new ArgumentNullException(nameof(anchorGrid));
			this.detailingData = detailingData;
			this.detailingConstraints = detailingConstraints;
		}

		/// <summary>Anchors keep the anchor pitch rather than the bolt spacing.</summary>
		protected override double GetMinimumSpacing(IDetailingConstraints constraints)
		{
			return constraints.GetMinimumAnchorSpacing(anchor);
		}

		protected override void ExecuteFurtherChecks(DetailingChecks checks)
		{
			IConcreteBlock block = anchorGrid.ConcreteBlock;
			if (block?.Geometry?.Outline == null)
			{
				return;
			}

			IPoint3D position = detailingData.GetPositionInGcs(anchor);
			IDictionary<ISegment3D, double> distances = AnalyticGeometryCalculator.Point2SegmentsDistances(position, block.Geometry.Outline.Segments);
			double minimumEdgeDistance = detailingConstraints.GetMinimumAnchorEdgeDistance(anchor);
			if (distances.Count > 0 && distances.Values.Min() < minimumEdgeDistance)
			{
				checks.AppendDetailingCheck(new DetailingCheckOfType(DetailingCheckType.General, "c", distances.Values.Min(), minimumEdgeDistance) { TargetElementName = block.Name });
			}
		}
	}
}
