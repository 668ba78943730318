using System;
using System.Collections.Generic;
using SyneLin.ConnectionCalculator.Helpers;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>AS 4100 and AS 5216 rules for bolts with fillers and for anchors in tension.</summary>
	public static class GenericCalculatorAUS
	{
		/// <summary>
		/// The reduction of bolt shear for fillers thicker than 6 mm: 1 − 0.0154 (t − 6) with t in
		/// millimetres, down to 0.85 (the filler reduction of AS 4100:2020, 9.2.2.1).
		/// </summary>
		public static double BoltShearFillersReductionFactorAUS(IList<IOpenConnectorGridPart> connectedParts, IList<int> fillerPlateIds)
		{
			double millimetres = ConnectorCalculatorHelper.GetPackingThickness(connectedParts, fillerPlateIds) * 1000.0;
			if (millimetres <= 6.0 + 1e-9)
			{
				return 1.0;
			}

			return Math.Max(1.0 - 0.0154 * (millimetres - 6.0), 0.85);
		}

		/// <summary>
		/// The factor on As fuf of the anchor's tension capacity by the chosen method: AS 4100
		/// (9.2.2.2) the capacity factor φ of bolts in tension; AS 5216 (6.2.2) 1 / γMs with
		/// γMs = 1.2 fuk / fyk, at least 1.4.
		/// </summary>
		public static double GetFactorForAnchorTensileResistance(AnchorTensileCalculationAUS method, double fy, double fu, SteelAUS steelSettings)
		{
			ArgumentNullException.ThrowIfNull(steelSettings);
			if (method == AnchorTensileCalculationAUS.ASNZS5216)
			{
				return 1.0 / Math.Max(1.2 * fu / fy, 1.4);
			}

			return steelSettings.Calculation.Analysis.CodeFactors.BoltsInTensionAndShear;
		}

		/// <summary>The anchor's tension capacity, factor As fuf.</summary>
		public static double GetAnchorTensileResistance(double factor, double tensileArea, double fu)
		{
			return factor * tensileArea * fu;
		}

		/// <summary>fuk up to 800 MPa with fyk/fuk up to 0.8 take the calculated γMs,V (AS 5216, Table 3.2.4); others 1.5.</summary>
		public static bool UseCalculatedSafetyFactorForAnchorShearResistance(double fy, double fu)
		{
			return fu <= 800e6 + 1.0 && fy / fu <= 0.8 + 1e-9;
		}

		/// <summary>Anchors up to 24 mm take lf = min(hef, 12 d), larger ones min(hef, max(8 d, 300 mm)) (AS 5216, 6.3.5.2).</summary>
		public static bool UseLengthParameterForSmallDiameters(double diameter)
		{
			return diameter <= 0.024 + 1e-9;
		}
	}
}
