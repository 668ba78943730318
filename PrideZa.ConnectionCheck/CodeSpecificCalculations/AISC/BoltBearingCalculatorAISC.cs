using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.AISC
{
	/// <summary>The clear distances lc of the bolt bearing check of AISC 360 (J3.10).</summary>
	public class BoltBearingCalculatorAISC : IBoltBearingDistancesCalculator
	{
		/// <summary>
		/// For each connected plate the clear distance in the direction of the force: to the plate's
		/// edge (e1 less half the hole) or to the next hole (p1 less a hole), whichever is smaller,
		/// and not below zero. For example e1 40 mm, p1 70 mm and a 22 mm hole give 29 mm. A
		/// connector without bearing geometry throws.
		/// </summary>
		public IList<double> GetCodeSpecificBoltBearingDistances(BearingGeometryData bearingGeometryData, IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(bearingGeometryData);
			ArgumentNullException.ThrowIfNull(connector);
			IList<BoltBearingGeometry> plates = CalculatorUtil.GetOrThrow(bearingGeometryData.BoltsBearingGeometry, connector.UniqueId, "BoltsBearingGeometry");
			return plates.Select(p => Math.Max(0.0, Math.Min(p.BoltEdgeDist_e1 - (0.5 * p.HoleDiameter), p.BoltInterDist_p1 - p.HoleDiameter))).ToList();
		}
	}
}
