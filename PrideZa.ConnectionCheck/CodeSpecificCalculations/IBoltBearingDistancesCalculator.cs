using System.Collections.Generic;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
	/// <summary>The distances a code's bolt bearing check takes from the bearing geometry.</summary>
	public interface IBoltBearingDistancesCalculator
	{
		/// <summary>One distance per connected plate of the connector, in the order of its plates.</summary>
		IList<double> GetCodeSpecificBoltBearingDistances(BearingGeometryData bearingGeometryData, IConnector connector);
	}
}
