/*
 * Specializes the connector presenter for bolts through timber. The constructor checks the
 * materials of the grid's connected parts once. The overrides then enlarge the head or end washer
 * on a timber face and switch the point drawing strategy when any part is timber.
 */
using System.Linq;
using CI.Geometry3D;
using CI.Geometry3D.CoordinateSystem;
using CI.GraphicModel;
using CI.GraphicModel.Strategy.PointStrategy;
using CI.StructModel;
using CI.StructModel.Profile;
using CI.StructModel.SectionProfile;
using CI.StructModel.Conversions;
using CI.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using CI.StructModel.Simple;
using CI.StructModel.Loading;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// Presenter for bolt which has extra functionality use for drawing of bolt
	/// </summary>
	public class BoltPresenter : ConnectorPresenter
	{
		/// <summary>
		/// Set only in the constructor from the connected parts' materials, so they do not follow
		/// later changes to those parts.
		/// </summary>
		bool throughBolt = false;
		bool firstTimber = false;
		bool lastTimber = false;

		public BoltPresenter(IConnectionPresenterSetup connectionPresentSetup, BoltVM boltVM) : base(connectionPresentSetup, boltVM)
		{
			// The grid needs at least one connected part, since First() and Last() throw on an
			// empty sequence.
			if (boltVM.Grid.ConnectedParts.Any(prt => prt.Plate.Material is IMatTimber))
				throughBolt = true;
			if (boltVM.Grid.ConnectedParts.First().Plate.Material is IMatTimber)
				firstTimber = true;
			if (boltVM.Grid.ConnectedParts.Last().Plate.Material is IMatTimber)
				lastTimber = true;
		}

		public override double HeadWasherDimension
		{
			get
			{
				// A timber face gets a washer of 2.5 shank radii plus 0.0005. For example, a
				// radius of 0.008 gives 0.0205.
				if (firstTimber)
					return ShankRadius * 2.5 + 0.0005;
				else
					return base.HeadWasherDimension;
			}
		}

		public override double EndWasherDimension
		{
			get
			{
				if (lastTimber)
					return ShankRadius * 2.5 + 0.0005;
				else
					return base.EndWasherDimension;
			}
		}

		public override System.Enum TypeStrategy
		{
			get
			{
				// Any timber part in the grid switches drawing to the Bolt point strategy.
				if (throughBolt)
					return PointStrategyTypes.Bolt;
				else
					return base.TypeStrategy;
			}
		}
	}
}
