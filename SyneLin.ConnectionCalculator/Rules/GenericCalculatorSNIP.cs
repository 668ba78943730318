using System;
using System.Collections.Generic;
using System.Linq;
using CI.Connections.Data.Detailing;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.RUS;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>The accuracy classes of bolts in SP 16.13330 (class A: precise holes, B and C: ordinary).</summary>
	public enum AccuracyClassSNIP
	{
		A,
		B,
		C,
	}

	/// <summary>
	/// Bolt, friction joint, anchor and weld rules of SP 16.13330.2017 (formerly SNiP II-23-81*):
	/// bolt strengths of table G.5, γb of table 41, γh of table 42, bearing strength of table G.6,
	/// weld strengths of 14.1.16. Strengths in pascals, lengths in metres.
	/// </summary>
	public static class GenericCalculatorSNIP
	{
		/// <summary>Largest clearance between hole and bolt of an accuracy class A bolt (0.3 mm).</summary>
		public const double ClassAHoleClearance = 0.0003;

		/// <summary>The accuracy class from the hole clearance: class A up to 0.3 mm, else class B.</summary>
		public static AccuracyClassSNIP GetAccuracyClassSNIP(IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(connector);
			double clearance = connector.Properties.BoreHole - connector.Properties.Diameter;
			return clearance <= ClassAHoleClearance + 1e-9 ? AccuracyClassSNIP.A : AccuracyClassSNIP.B;
		}

		/// <summary>
		/// Design shear strength of a bolt Rbs: 0.38 Rbun for classes 4.6, 5.6 and 8.8, 0.4 Rbun for
		/// 4.8, 5.8 and 10.9 (by the yield ratio and strength).
		/// </summary>
		public static double GetDesignShearStrength(double fy, double fu)
		{
			double ratio = fu > 0.0 ? fy / fu : 0.0;
			double factor = fu < 700e6 ? (ratio >= 0.75 ? 0.4 : 0.38) : (fu < 950e6 ? 0.38 : 0.4);
			return factor * fu;
		}

		/// <summary>Design tensile strength of a bolt Rbt: 0.42 Rbun (4.6, 5.6), 0.4 Rbun (4.8, 5.8), 0.5 Rbun (8.8 and stronger).</summary>
		public static double GetDesignTensileStrength(double fu)
		{
			return GetDesignTensileStrength(fu, 0.6 * fu);
		}

		private static double GetDesignTensileStrength(double fu, double fy)
		{
			if (fu >= 700e6)
			{
				return 0.5 * fu;
			}

			return (fu > 0.0 && fy / fu >= 0.75 ? 0.4 : 0.42) * fu;
		}

		/// <summary>
		/// Design bearing strength of the connected plate Rbp from its ultimate strength Run:
		/// (0.6 + 410 Run / E) Run for class A bolts, (0.6 + 340 Run / E) Run for classes B and C.
		/// </summary>
		public static double GetPlateDesignBearingStrength(double run, AccuracyClassSNIP accuracyClass, IMatSteelRUS material)
		{
			ArgumentNullException.ThrowIfNull(material);
			double e = material.E > 0.0 ? material.E : 2.06e11;
			double coefficient = accuracyClass == AccuracyClassSNIP.A ? 410.0 : 340.0;
			return (0.6 + coefficient * run / e) * run;
		}

		/// <summary>
		/// The factor γb for the shear of bolts (table 41): 1.0 for class A bolts and for a single
		/// bolt, 0.9 for classes B and C in a connection of several bolts.
		/// </summary>
		public static double GetGamaB_Shear(AccuracyClassSNIP accuracyClass, int numberOfBolts)
		{
			if (accuracyClass == AccuracyClassSNIP.A || numberOfBolts <= 1)
			{
				return 1.0;
			}

			return 0.9;
		}

		/// <summary>
		/// The factor γb for bearing (table 41) from the end distance a and the spacing s of the bolt
		/// in the plate: with Ryn up to 285 MPa 0.8 at a = 1.5 d and s = 2 d and 1.0 at a = 2 d and
		/// s = 2.5 d; above 285 MPa 0.75 at a = 1.5 d, s = 2 d and 1.0 at a = 2.5 d, s = 3 d; linear
		/// between. Class B and C bolts in a connection of several bolts take 0.9 of that. Distances
		/// below 1.5 d or 2 d are detailing errors, written into a new set of detailing checks
		/// (empty when the distances are fine), each as its ratio to d against the least ratio, with the
		/// distance, d and that ratio as its message values; the factor is then taken at the minimum distances.
		/// </summary>
		public static double GetGamaB_Bearing(IConnector connector, double edgeDistance, double interDistance, double plateYieldStrength, int numberOfBolts, AccuracyClassSNIP accuracyClass, ref DetailingChecksBolt detailingChecks)
		{
			ArgumentNullException.ThrowIfNull(connector);
			detailingChecks = new DetailingChecksBolt(connector);
			double d = connector.Properties.Diameter;
			bool highStrength = plateYieldStrength > 285e6;
			double minEdge = 1.5 * d;
			double minSpacing = 2.0 * d;
			double fullEdge = (highStrength ? 2.5 : 2.0) * d;
			double fullSpacing = (highStrength ? 3.0 : 2.5) * d;
			double lowFactor = highStrength ? 0.75 : 0.8;

			if (edgeDistance < minEdge)
			{
				detailingChecks.AppendDetailingCheck(new DetailingCheck("a", edgeDistance / d, 1.5, edgeDistance, d, 1.5));
			}

			if (interDistance < minSpacing && interDistance > 0.0)
			{
				detailingChecks.AppendDetailingCheck(new DetailingCheck("s", interDistance / d, 2.0, interDistance, d, 2.0));
			}

			double edgeShare = Math.Clamp((edgeDistance - minEdge) / (fullEdge - minEdge), 0.0, 1.0);
			// A single bolt has no spacing; then the end distance alone decides.
			double spacingShare = interDistance > 0.0 ? Math.Clamp((interDistance - minSpacing) / (fullSpacing - minSpacing), 0.0, 1.0) : edgeShare;
			double gamma = lowFactor + (1.0 - lowFactor) * Math.Min(edgeShare, spacingShare);
			if (accuracyClass != AccuracyClassSNIP.A && numberOfBolts > 1)
			{
				gamma *= 0.9;
			}

			return gamma;
		}

		/// <summary>Shear capacity of one shear plane of a bolt, Rbs Ab γb γc.</summary>
		public static double BoltShearResistance(double fy, double fu, string boltAssemblyName, int numberOfBolts, double grossArea, double serviceFactorGammaC)
		{
			AccuracyClassSNIP accuracyClass = HasClassAMark(boltAssemblyName) ? AccuracyClassSNIP.A : AccuracyClassSNIP.B;
			return GetDesignShearStrength(fy, fu) * grossArea * GetGamaB_Shear(accuracyClass, numberOfBolts) * serviceFactorGammaC;
		}

		/// <summary>Tension capacity of a bolt, Rbt Abn γc.</summary>
		public static double BoltTensionResistance(double fu, double tensileArea, double serviceFactorGammaC)
		{
			return GetDesignTensileStrength(fu) * tensileArea * serviceFactorGammaC;
		}

		/// <summary>The preload of a high-strength bolt P = Rbh Abn with Rbh = 0.7 Rbun.</summary>
		public static double GetPreloadedForce(double fu, double tensileArea)
		{
			return 0.7 * fu * tensileArea;
		}

		/// <summary>
		/// The reliability factor γh of a friction joint (table 42) for tightening by torque, from
		/// the hole clearance δ, the load type and the slip factor μ: 1.35 for dynamic loads with
		/// δ of 3 to 6 mm or static loads with δ of 5 to 6 mm and μ of at least 0.42, else 1.12;
		/// 1.35 / 1.17 for μ = 0.35 and 1.70 / 1.30 for μ = 0.25 and below.
		/// </summary>
		public static double GetBoltTighteningCoeff(double holeClearance, PreloadedBoltsLoadTypeSNIP loadType, double slipFactor)
		{
			bool dynamic = loadType == PreloadedBoltsLoadTypeSNIP.DynamicLoad;
			double clearanceMm = holeClearance * 1000.0;
			bool largeClearance = dynamic ? clearanceMm >= 3.0 - 1e-6 : clearanceMm >= 5.0 - 1e-6;
			if (slipFactor >= 0.42 - 1e-9)
			{
				return largeClearance ? 1.35 : 1.12;
			}

			if (slipFactor >= 0.35 - 1e-9)
			{
				return largeClearance ? 1.35 : 1.17;
			}

			return largeClearance ? 1.70 : 1.30;
		}

		/// <summary>The service factor γb of a friction joint (14.3.3): 0.8 below 5 bolts, 0.9 from 5 to 9, 1.0 from 10.</summary>
		public static double GetFrictionJointServiceFactor(int numberOfBolts)
		{
			if (numberOfBolts >= 10)
			{
				return 1.0;
			}

			return numberOfBolts >= 5 ? 0.9 : 0.8;
		}

		/// <summary>
		/// The number of connectors that join the same plates as the connector (itself included):
		/// those whose connected plates are all among the connector's plates. False when the
		/// connector has no plates in the map.
		/// </summary>
		public static bool GetNumberOfPreBoltsOnCommonPlates(int connectorId, IDictionary<int, IList<IOpenConnectorGridPart>> connectedPlatesByConnector, out int numberOfBolts)
		{
			numberOfBolts = 0;
			if (connectedPlatesByConnector == null || !connectedPlatesByConnector.TryGetValue(connectorId, out IList<IOpenConnectorGridPart> own) || own == null)
			{
				return false;
			}

			var plateIds = new HashSet<int>(own.Where(p => p?.Plate != null).Select(p => p.Plate.UniqueId));
			numberOfBolts = connectedPlatesByConnector.Values.Count(plates => plates != null && plates.Count > 0
				&& plates.All(p => p?.Plate != null && plateIds.Contains(p.Plate.UniqueId)));
			return numberOfBolts > 0;
		}

		/// <summary>Anchors up to 24 mm take the length parameter lf of the shear breakout from 12 d, larger ones from max(8 d, 300 mm).</summary>
		public static bool UseLengthParameterForSmallDiameters(double diameter)
		{
			return diameter <= 0.024 + 1e-9;
		}

		/// <summary>
		/// The stress limit of a weld on its throat (14.1.16): fillet welds the smaller of
		/// βf kf Rwf and βz kf Rwz per throat a (kf = a √2), with Rwf = 0.55 Rwun / γwm (γwm 1.25
		/// up to 490 MPa, else 1.35) and Rwz = 0.45 Run, βf/βz 0.9/1.05 in flat position, 0.7/1.0
		/// otherwise; butt welds Ru = Run / 1.025 with a limited profile, 0.85 Ru otherwise. Times γc.
		/// </summary>
		public static double WeldLimitResistance(double weldFu, double connectedMaterialFu, double size, double length, WeldingTypeSNIP weldingType, bool flatPosition, double serviceFactorGammaC)
		{
			if (size <= 0.0 || length <= 0.0)
			{
				throw new ArgumentOutOfRangeException(nameof(size), "A weld needs a positive size and length.");
			}

			switch (weldingType)
			{
				case WeldingTypeSNIP.BUTT_WELD_PROFILE_LIMITED:
					return connectedMaterialFu / 1.025 * serviceFactorGammaC;
				case WeldingTypeSNIP.BUTT_WELD_PROFILE_NOT_LIMITED_OR_NOT_PROFILED:
					return 0.85 * connectedMaterialFu / 1.025 * serviceFactorGammaC;
				default:
					double gammaWm = weldFu <= 490e6 ? 1.25 : 1.35;
					double rwf = 0.55 * weldFu / gammaWm;
					double rwz = 0.45 * connectedMaterialFu;
					double betaF = flatPosition ? 0.9 : 0.7;
					double betaZ = flatPosition ? 1.05 : 1.0;
					double leg = size * Math.Sqrt(2.0);
					double force = Math.Min(betaF * leg * length * rwf, betaZ * leg * length * rwz) * serviceFactorGammaC;
					return force / (size * length);
			}
		}

		private static bool HasClassAMark(string boltAssemblyName)
		{
			if (string.IsNullOrEmpty(boltAssemblyName))
			{
				return false;
			}

			string upper = boltAssemblyName.ToUpperInvariant();
			return upper.Contains("CLASS A") || upper.EndsWith(" A", StringComparison.Ordinal) || upper.Contains("(A)");
		}
	}
}
