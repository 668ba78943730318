using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>
	/// IS 800:2007 rules for bolts (10.3, 10.4) and the anchor rules (after EN 1992-4) used with
	/// the Indian code. Strengths in pascals, lengths in metres.
	/// </summary>
	public static class GenericCalculatorIS
	{
		/// <summary>The area of the shear plane: the tensile area through the thread, else the shank area.</summary>
		public static double GetShearArea(double tensileArea, double grossArea, bool shearPlaneThread)
		{
			return shearPlaneThread ? tensileArea : grossArea;
		}

		/// <summary>The nominal shear capacity of one shear plane, Vnsb = fu / √3 · A (10.3.3).</summary>
		public static double NominalShearCapacity(double fu, double shearArea)
		{
			return fu / Math.Sqrt(3.0) * shearArea;
		}

		/// <summary>The grip length lg: the total thickness of the connected plates.</summary>
		public static double GetGripLength(IEnumerable<IOpenConnectorGridPart> connectedParts)
		{
			return (connectedParts ?? Enumerable.Empty<IOpenConnectorGridPart>()).Where(p => p?.Plate != null).Sum(p => p.Plate.Thickness);
		}

		/// <summary>The large grip reduction applies when the grip is longer than 5 d (10.3.3.2).</summary>
		public static bool IsGripLengthReductionApplicable(double gripLength, double diameter)
		{
			return gripLength > 5.0 * diameter;
		}

		/// <summary>βlg = 8 d / (3 d + lg), at most 1, for grips longer than 5 d (10.3.3.2).</summary>
		public static double GetGripLengthReductionFactor(double gripLength, double diameter)
		{
			return IsGripLengthReductionApplicable(gripLength, diameter) ? Math.Min(8.0 * diameter / (3.0 * diameter + gripLength), 1.0) : 1.0;
		}

		/// <summary>The packing reduction applies to packing thicker than 6 mm (10.3.3.3).</summary>
		public static bool IsPackingReductionApplicable(double packingThickness)
		{
			return packingThickness > 0.006;
		}

		/// <summary>βpk = 1 − 0.0125 tpk with tpk in millimetres, for packing thicker than 6 mm (10.3.3.3).</summary>
		public static double GetPackingReductionFactor(double packingThickness)
		{
			return IsPackingReductionApplicable(packingThickness) ? 1.0 - 0.0125 * packingThickness * 1000.0 : 1.0;
		}

		/// <summary>Design shear strength Vdsb = Vnsb βlg βpk / γmb.</summary>
		public static double BoltShearResistance(double nominalShearCapacity, double gammaMb, double gripLengthReductionFactor, double packingReductionFactor)
		{
			return nominalShearCapacity * gripLengthReductionFactor * packingReductionFactor / gammaMb;
		}

		/// <summary>Design tension strength Tdb = min(0.9 fub An, fyb Asb γmb / γm0) / γmb (10.3.5).</summary>
		public static double BoltTensionResistance(IConnector connector, double gammaMb, double gammaM0)
		{
			ArgumentNullException.ThrowIfNull(connector);
			IConnectorProperties p = connector.Properties;
			return Math.Min(0.9 * p.fu * p.ConnectorTensileArea, p.fy * p.ConnectorGrossArea * gammaMb / gammaM0) / gammaMb;
		}

		/// <summary>Tension strength of a friction-grip bolt Tdf = min(0.9 fub An, fyb Asb γmf / γm0) / γmf (10.4.5).</summary>
		public static double PreloadedBoltTensionResistance(IConnector connector, double gammaMf, double gammaM0)
		{
			ArgumentNullException.ThrowIfNull(connector);
			IConnectorProperties p = connector.Properties;
			return Math.Min(0.9 * p.fu * p.ConnectorTensileArea, p.fy * p.ConnectorGrossArea * gammaMf / gammaM0) / gammaMf;
		}

		/// <summary>The proof load of a friction-grip bolt F0 = Anb f0 with f0 = 0.7 fub (10.4.3).</summary>
		public static double GetPreloadedForce(double fub, double tensileArea)
		{
			return 0.7 * fub * tensileArea;
		}

		/// <summary>Anchor steel tension N_Rk,s = As fuk.</summary>
		public static double AnchorTensionResistanceCharacteristic(double fu, double tensileArea)
		{
			return tensileArea * fu;
		}

		/// <summary>Anchor steel shear V0_Rk,s = k6 As fuk (k6 0.6 up to 500 MPa, 0.5 above).</summary>
		public static double AnchorShearStrengthCharacteristic(double tensileArea, double fu)
		{
			return (fu <= 500e6 + 1.0 ? 0.6 : 0.5) * tensileArea * fu;
		}

		/// <summary>V_Rk,s = k7 V0_Rk,s, k7 the ductility factor (1.0 for ductile steel).</summary>
		public static double AnchorShearResistanceCharacteristic(double ductilityFactor, double shearStrength)
		{
			return ductilityFactor * shearStrength;
		}

		/// <summary>Characteristic bending resistance M0_Rk,s = 1.2 Wel fuk.</summary>
		public static double AnchorBendingResistanceCharacteristic(double elasticSectionModulus, double fu)
		{
			return 1.2 * elasticSectionModulus * fu;
		}

		public static double AnchorDesignResistance(double characteristicResistance, double partialFactor)
		{
			if (partialFactor <= 0.0)
			{
				throw new ArgumentOutOfRangeException(nameof(partialFactor), partialFactor, "The partial factor must be positive.");
			}

			return characteristicResistance / partialFactor;
		}

		/// <summary>γMs,N = 1.2 fuk / fyk, at least 1.4.</summary>
		public static double PartialSafetyFactorForAnchorTensionResistance(double fy, double fu)
		{
			return Math.Max(1.2 * fu / fy, 1.4);
		}

		/// <summary>fuk up to 800 MPa with fyk/fuk up to 0.8 take the calculated γMs,V; others 1.5.</summary>
		public static bool UseCalculatedSafetyFactorForAnchorShearResistance(double fy, double fu)
		{
			return fu <= 800e6 + 1.0 && fy / fu <= 0.8 + 1e-9;
		}

		/// <summary>γMs,V = fuk / fyk, at least 1.25, or 1.5 for strong or brittle steel.</summary>
		public static double PartialSafetyFactorForAnchorShearResistance(double fy, double fu)
		{
			return UseCalculatedSafetyFactorForAnchorShearResistance(fy, fu) ? Math.Max(fu / fy, 1.25) : 1.5;
		}

		/// <summary>k1 of the concrete cone in tension: 8.9 for cracked, 12.7 for uncracked concrete (cast-in anchors).</summary>
		public static double GetCoefficientForNrkc0(bool crackedConcrete)
		{
			return crackedConcrete ? 8.9 : 12.7;
		}

		/// <summary>k9 of the concrete edge in shear: 1.7 for cracked, 2.4 for uncracked concrete.</summary>
		public static double GetCoefficientForVrkc0(bool crackedConcrete)
		{
			return crackedConcrete ? 1.7 : 2.4;
		}

		/// <summary>ψM,N is 1 near an edge (closer than 1.5 hef), when the compression is less than 0.8 of the tension, or when the lever arm reaches 1.5 hef.</summary>
		public static bool ShouldBeFactorPsiMNConsideredAsOne(double caMin, double heff, double compressionForce, double tensionForce, double leverArm)
		{
			return GenericCalculatorAISC.PsiMNIsOne(caMin, heff, compressionForce, tensionForce, leverArm);
		}
	}
}
