using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck
{
	/// <summary>
	/// The checks of one design code over the parts of a connection: each method checks every part
	/// of its kind in every load case and returns one result per part, keyed by the part's id (the
	/// governing load case's result, see <see cref="CalculatorUtil.UpdateCheckResults"/>).
	/// </summary>
	public interface ICheckCalculator
	{
		IDictionary<int, IBaseCheckResData> CheckAnchors(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper);

		IDictionary<int, IBaseCheckResData> CheckBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper);

		IDictionary<int, IBaseCheckResData> CheckPreloadedBolts(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper);

		IDictionary<int, IBaseCheckResData> CheckPins(IConnectorData connectorData, ConnectorLoadData connectorLoadData);

		IDictionary<int, IBaseCheckResData> CheckWelds(WeldStructData weldStructData, WeldLoadData weldLoadData, IUnitConverterWrapper unitConverterWrapper);

		IDictionary<int, IBaseCheckResData> CheckConcreteBlocks(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper);

		IDictionary<int, IBaseCheckResData> CheckBasePlateShear(IConnectorData connectorData, ConnectorLoadData connectorLoadData, IUnitConverterWrapper unitConverterWrapper);

		/// <summary>The code's constants for estimating weld sizes.</summary>
		IWeldEstimationConstants WeldEstimationConstants();
	}

	/// <summary>
	/// The code's constants for estimating weld sizes. No caller reads a constant yet, so the
	/// contract names none; each code's calculator hands out its own instance.
	/// </summary>
	public interface IWeldEstimationConstants
	{
	}
}
