using System;
using System.Collections.Generic;
using CI.Connections.Data.Detailing;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing.Data;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.Detailing
{
	/// <summary>
	/// The detailing rules of a bolt: its spacing to each neighbour ("p") and its distance to the
	/// edges of each plate it passes through ("e") against the code's least values. Each rule not met
	/// is appended to the bolt's detailing checks.
	/// </summary>
	public class BoltDetailingCalculator
	{
		private readonly IConnector bolt;
		private readonly ConnectorDetailingData detailingData;
		private readonly IDetailingConstraints detailingConstraints;
		private readonly IFastenerCheckResData checkData;
		private readonly DetailingChecks detailingChecks;

		public BoltDetailingCalculator(IConnector bolt, BoltDetailingData detailingData, IDetailingConstraints detailingConstraints, IFastenerCheckResData checkData, DetailingChecksBolt detailingChecks)
			: this(bolt, (ConnectorDetailingData)detailingData, detailingConstraints, checkData, detailingChecks)
		{
		}

		protected BoltDetailingCalculator(IConnector bolt, ConnectorDetailingData detailingData, IDetailingConstraints detailingConstraints, IFastenerCheckResData checkData, DetailingChecks detailingChecks)
		{
			this.bolt = bolt ?? throw new ArgumentNullException(nameof(bolt));
			this.detailingData = detailingData ?? throw new ArgumentNullException(nameof(detailingData));
			this.detailingConstraints = detailingConstraints ?? throw new ArgumentNullException(nameof(detailingConstraints));
			this.checkData = checkData ?? throw new ArgumentNullException(nameof(checkData));
			this.detailingChecks = detailingChecks ?? throw new ArgumentNullException(nameof(detailingChecks));
		}

		/// <summary>Runs the rules and sets the result's detailing status from what they found.</summary>
		public void ExecuteChecks()
		{
			CheckSpacings(GetMinimumSpacing(detailingConstraints));
			CheckPlateEdgeDistances();
			ExecuteFurtherChecks(detailingChecks);
			checkData.IsDetailingStatusOK = detailingChecks.AreAllDetailingChecksSatisfying();
			checkData.IsDetailingStatusForReportOK = detailingChecks.IsDetailingStatusForReportOK();
		}

		/// <summary>The least spacing of the connector to its neighbours.</summary>
		protected virtual double GetMinimumSpacing(IDetailingConstraints constraints)
		{
			return constraints.GetMinimumBoltSpacing(bolt);
		}

		/// <summary>Rules a kind of connector adds to those of a bolt.</summary>
		protected virtual void ExecuteFurtherChecks(DetailingChecks checks)
		{
		}

		private void CheckSpacings(double minimumSpacing)
		{
			foreach (KeyValuePair<IConnector, double> spacing in detailingData.GetSpacingsToNeighbors(bolt))
			{
				if (spacing.Value < minimumSpacing)
				{
					detailingChecks.AppendDetailingCheck(new DetailingCheckOfType(DetailingCheckType.General, "p", spacing.Value, minimumSpacing) { TargetElementName = spacing.Key.Name });
				}
			}
		}

		private void CheckPlateEdgeDistances()
		{
			double minimumEdgeDistance = detailingConstraints.GetMinimumBoltEdgeDistance(bolt);
			foreach (KeyValuePair<IOpenPlate, double> edgeDistance in detailingData.GetEdgeDistancesToPlates(bolt))
			{
				if (edgeDistance.Value < minimumEdgeDistance)
				{
					detailingChecks.AppendDetailingCheck(new DetailingCheckOfType(DetailingCheckType.General, "e", edgeDistance.Value, minimumEdgeDistance) { TargetElementName = edgeDistance.Key.Name });
				}
			}
		}
	}
}
