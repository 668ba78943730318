using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection.Interfaces;
using CI.Geometry3D;

namespace SyneLin.ConnectionPresenter
{
	/// <summary>
	/// A bolt of a bolt grid. Its shank starts on the grid plane at the bolt's position in the grid.
	/// </summary>
	public class BoltVM : ConnectorBaseVM, IBoltVM
	{
		public BoltVM(IFastenerGrid grid, IBolt bolt) : base(grid, bolt)
		{
			Bolt = bolt;
		}

		public IBolt Bolt { get; }

		public override IPoint3D GetInsertionPoint()
		{
			var p = Connector.PositionInGrid;
			return Grid.LCS.TransformToGCS(new Point3D(p.X, p.Y, 0));
		}
	}

	/// <summary>
	/// An anchor of an anchor grid. Its shank starts on the grid plane at the anchor's position in the grid.
	/// </summary>
	public class AnchorVM : ConnectorBaseVM
	{
		public AnchorVM(IAnchorGrid grid, IAnchor anchor) : base(grid, anchor)
		{
			AnchorGrid = grid;
			Anchor = anchor;
		}

		public IAnchorGrid AnchorGrid { get; }

		public IAnchor Anchor { get; }

		public override IPoint3D GetInsertionPoint()
		{
			var p = Connector.PositionInGrid;
			return Grid.LCS.TransformToGCS(new Point3D(p.X, p.Y, 0));
		}
	}
}
