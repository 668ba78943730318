/*
 * Exposes a pin connector to the pin and fastener draw strategies. TypeStrategy selects the pin
 * strategy. The cap and overlap values are read from the connector properties of the view model
 * held by the ConnectorPresenter base each time they are accessed.
 */
using CI.GraphicModel.Strategy.PointStrategy;
using CI.Presenter;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
	public class PinPresenter : ConnectorPresenter, IPinDrawStrategyData, IFastenerDrawStrategyData
	{
		public PinPresenter(IConnectionPresenterSetup connectionPresentSetup, PinVM boltVM) : base(connectionPresentSetup, boltVM)
		{
		}

		public override System.Enum TypeStrategy => PointStrategyTypes.Pin;

		public bool DrawPinCap => this.ConnectorVM.Connector.Properties.HasPinCap;

		/// <summary>
		/// The view model itself is handed out, typed as object.
		/// </summary>
		public object Pin => this.ConnectorVM;

		public double PinCapDiameter => this.ConnectorVM.Connector.Properties.PinCapDiameter;

        public double PinCapThickness => this.ConnectorVM.Connector.Properties.PinCapThickness;

        public double PinOverlap => this.ConnectorVM.Connector.Properties.PinOverlap;

        public IConnectorProperties ConnectorProperties => this.ConnectorVM.Connector.Properties;
	}
}
