/*
 * Connector view model for a pin that places the pin's insertion point at mid-thickness of the
 * grid's first connected plate.
 */
using SyneLin.Connections.Model;
using SyneLin.ConnectionPresenter.Connection.Interfaces;
using System.Windows;
using CI.Geometry3D;

namespace SyneLin.ConnectionPresenter
{
	public class PinVM : ConnectorBaseVM, IPinVM
	{
		private IPin pin;

		public PinVM(IFastenerGrid grid, IPin pin) : base(grid, pin)
		{
			this.pin = pin;
		}
		
		public IPin Pin
		{
			get { return pin; }
			private set { pin = value; }
		}

		public override IPoint3D GetInsertionPoint()
		{
			// Minus half the first plate's thickness in grid coordinates. For example, a 0.02
			// plate gives z = -0.01, and the grid LCS then maps the point to global coordinates.
			var z = -Grid.ConnectedParts[0].Plate.Thickness / 2;
			Point p = Connector.PositionInGrid;
			return Grid.LCS.TransformToGCS(new Point3D(p.X, p.Y, z));
		}
	}
}
