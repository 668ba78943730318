using System;
using CI.StructModel.CodeEditions;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.ECEN;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using SyneLin.ConnectionCalculator.Helpers;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>
	/// Eurocode rules for bolts, preloaded bolts and welds (EN 1993-1-8), anchors (EN 1993-1-8,
	/// 6.2.2 and EN 1992-4), stand-off anchors in buckling (EN 1993-1-1, 6.3.1) and the concrete
	/// under a base plate (EN 1993-1-8, 6.2.5). Strengths in pascals, forces in newtons.
	/// </summary>
	public static class GenericCalculatorEN
	{
		/// <summary>Thin plates (EN 1993-1-3, 8.3): thinner than 3 mm.</summary>
		public const double ThinPlateLimit = 0.003;

		/// <summary>Largest hole clearance of a normal round hole (EN 1090-2): 2 mm up to M24, 3 mm above.</summary>
		public const double NormalClearanceSmall = 0.002;

		public const double NormalClearanceLarge = 0.003;

		// ---- partial factors ----

		/// <summary>γM2, or γMu for the horizontal tying check (EN 1993-1-8, 3.10.2).</summary>
		public static double GetGammaM2(bool isHorizontalTying, SteelEN steelSettings)
		{
			ArgumentNullException.ThrowIfNull(steelSettings);
			var factors = steelSettings.Calculation.Analysis.CodeFactors;
			return isHorizontalTying ? factors.GammaMu : factors.GammaM2;
		}

		// ---- bolts ----

		/// <summary>k2 for the tension resistance of a bolt: 0.9.</summary>
		public static double GetFactorK2()
		{
			return 0.9;
		}

		/// <summary>k2 for countersunk bolts and anchors: 0.63.</summary>
		public static double CoefficientK2ForCountersunkAnchors()
		{
			return 0.63;
		}

		/// <summary>Tension resistance Ft,Rd = k2 fub As / γM2.</summary>
		public static double BoltTensionResistance(double k2, double fub, double tensileArea, double gammaM2)
		{
			return k2 * fub * tensileArea / gammaM2;
		}

		/// <summary>αv: 0.6 for a shear plane through the shank and for classes 4.6, 5.6, 8.8; 0.5 for 4.8, 5.8, 6.8, 10.9 through the thread.</summary>
		public static double GetAlphaV(string gradeName, bool shearPlaneThread)
		{
			if (!shearPlaneThread)
			{
				return 0.6;
			}

			if (BoltGrade.TryParse(gradeName, out BoltGrade grade) && (grade.Is(4, 8) || grade.Is(5, 8) || grade.Is(6, 8) || grade.Is(10, 9)))
			{
				return 0.5;
			}

			return 0.6;
		}

		/// <summary>The area of the shear plane: the tensile area through the thread, else the gross area.</summary>
		public static double GetShearArea(double tensileArea, double grossArea, bool shearPlaneThread)
		{
			return shearPlaneThread ? tensileArea : grossArea;
		}

		/// <summary>Shear resistance Fv,Rd = αv fub A / γM2 times the reduction factors (βp and the hole reduction).</summary>
		public static double BoltShearResistance(double bfu, double gammaM2, double factorBetaP, double alphaV, double areaSh, double resFactor)
		{
			return alphaV * bfu * areaSh * factorBetaP * resFactor / gammaM2;
		}

		/// <summary>
		/// βp for packing (EN 1993-1-8, 3.6.1(12)): with packing thicker than d/3,
		/// 9d / (8d + 3tp), at most 1; 1 when the setting leaves packing out.
		/// </summary>
		public static double GetFactorBetaP(IConnector connector, IOpenConnectorGrid connectorGrid, System.Collections.Generic.IList<int> fillerPlateIds, bool applyBetaP)
		{
			ArgumentNullException.ThrowIfNull(connector);
			ArgumentNullException.ThrowIfNull(connectorGrid);
			if (!applyBetaP)
			{
				return 1.0;
			}

			double d = connector.Properties.Diameter;
			double tp = ConnectorCalculatorHelper.GetPackingThickness(connectorGrid.ConnectedParts, fillerPlateIds);
			return tp > d / 3.0 ? Math.Min(9.0 * d / (8.0 * d + 3.0 * tp), 1.0) : 1.0;
		}

		/// <summary>
		/// The shear reduction for bolts in oversized or slotted holes: 0.85 when the hole clearance
		/// is larger than normal (2 mm up to M24, 3 mm above) or any hole is slotted, else 1.
		/// </summary>
		public static double GetShearResistanceReductionForClearanceHole(IConnector connector)
		{
			ArgumentNullException.ThrowIfNull(connector);
			double d = connector.Properties.Diameter;
			double clearance = connector.Properties.BoreHole - d;
			double normal = d <= 0.024 + 1e-9 ? NormalClearanceSmall : NormalClearanceLarge;
			return connector.IsAnySlottedHole() || clearance > normal + 1e-9 ? 0.85 : 1.0;
		}

		public static bool IsClearanceHoleReductionApplied(double reductionFactor)
		{
			return reductionFactor < 1.0;
		}

		/// <summary>The hole of the connector in the plate: slotted, oversized (clearance over normal) or normal.</summary>
		public static BoltHoleType GetBoltHoleType(IConnector connector, IOpenPlate plate)
		{
			ArgumentNullException.ThrowIfNull(connector);
			ArgumentNullException.ThrowIfNull(plate);
			if (ConnectorCalculatorHelper.IsHoleInPlateSlotted(connector, plate))
			{
				return BoltHoleType.SLotted;
			}

			double d = connector.Properties.Diameter;
			double normal = d <= 0.024 + 1e-9 ? NormalClearanceSmall : NormalClearanceLarge;
			return connector.Properties.BoreHole - d > normal + 1e-9 ? BoltHoleType.Oversized : BoltHoleType.Normal;
		}

		/// <summary>
		/// kb of a slotted hole in bearing (EN 1993-1-8:2024): 0.7 for a short slot (up to 1.5 bore
		/// holes long), 0.5 for a long slot, and not above αb so that the slot never raises the resistance.
		/// </summary>
		public static double GetBearingResistanceReductionFactor(IConnector connector, IOpenPlate plate, double alphaB)
		{
			ArgumentNullException.ThrowIfNull(connector);
			ArgumentNullException.ThrowIfNull(plate);
			ISlottedHole hole = connector.GetSlottedHoleByPlateId(plate.UniqueId);
			if (!hole.IsSlottedHole())
			{
				return 1.0;
			}

			double factor = hole.SizeFactor <= 1.5 ? 0.7 : 0.5;
			return alphaB > 0.0 ? Math.Min(factor, alphaB) : factor;
		}

		/// <summary>Plates thinner than 3 mm take the thin plate rules (EN 1993-1-3).</summary>
		public static bool IsThinPlate(double plateThickness)
		{
			return plateThickness < ThinPlateLimit;
		}

		/// <summary>S460 and stronger: nominal yield strength of the thinnest range at least 460 MPa.</summary>
		public static bool IsSteelGradeS460OrHigher(double yieldStrengthOfThinnestRange)
		{
			return yieldStrengthOfThinnestRange >= 460e6 - 1.0;
		}

		/// <summary>
		/// Punching shear of the head or nut through the plate (EN 1993-1-8, Table 3.4):
		/// Bp,Rd = 0.6 π dm tp fu / γM2 for the plate under the head and the one under the nut,
		/// whichever is smaller.
		/// </summary>
		public static BoltPunchingResults BoltPunchingResistance(IOpenPlate headPlate, IOpenPlate nutPlate, double headOrNutMeanDimension, double gammaM2)
		{
			ArgumentNullException.ThrowIfNull(headPlate);
			ArgumentNullException.ThrowIfNull(nutPlate);
			BoltPunchingResults head = Punching(headPlate, headOrNutMeanDimension, gammaM2);
			BoltPunchingResults nut = Punching(nutPlate, headOrNutMeanDimension, gammaM2);
			return nut.Resistance < head.Resistance ? nut : head;
		}

		private static BoltPunchingResults Punching(IOpenPlate plate, double dm, double gammaM2)
		{
			double fu = plate.Material.AsSteel().GetFu(plate.Thickness);
			return new BoltPunchingResults(0.6 * Math.PI * dm * plate.Thickness * fu / gammaM2, plate.Thickness, fu);
		}

		// ---- preloaded bolts ----

		/// <summary>The preload Fp,C = k fub As (k = 0.7 in EN 1993-1-8).</summary>
		public static double PreloadedBoltPretensionForce(double pretensionForceFactor, double fub, double tensileArea)
		{
			return pretensionForceFactor * fub * tensileArea;
		}

		/// <summary>ks (EN 1993-1-8, Table 3.6): 1.0 in normal holes, 0.85 in oversized or short slotted holes.</summary>
		public static double GetFactorKs(bool isAnyHoleSlotted)
		{
			return isAnyHoleSlotted ? 0.85 : 1.0;
		}

		/// <summary>
		/// Slip resistance with tension (EN 1993-1-8, 3.9.2): Fs,Rd = ks n μ (Fp,C − 0.8 Ft,Ed) / γM3,
		/// not below zero.
		/// </summary>
		public static double PreloadedBoltShearResistance(bool isAnyHoleSlotted, int numberOfFrictionSurfaces, double slipFactor, double preload, double tensionForce, double gammaM3)
		{
			double effectivePreload = Math.Max(preload - 0.8 * Math.Max(tensionForce, 0.0), 0.0);
			return GetFactorKs(isAnyHoleSlotted) * numberOfFrictionSurfaces * slipFactor * effectivePreload / gammaM3;
		}

		// ---- anchors ----

		/// <summary>Design resistance, the characteristic value over the partial factor.</summary>
		public static double AnchorDesignResistance(double characteristicResistance, double partialFactor)
		{
			if (partialFactor <= 0.0)
			{
				throw new ArgumentOutOfRangeException(nameof(partialFactor), partialFactor, "The partial factor must be positive.");
			}

			return characteristicResistance / partialFactor;
		}

		/// <summary>γMs,N (EN 1992-4, Table 4.1): 1.2 fuk / fyk, at least 1.4.</summary>
		public static double PartialSafetyFactorForAnchorTensionResistance(double fy, double fu)
		{
			return Math.Max(1.2 * fu / fy, 1.4);
		}

		/// <summary>fuk up to 800 MPa with fyk/fuk up to 0.8 take the calculated γMs,V; others 1.5.</summary>
		public static bool UseCalculatedSafetyFactorForAnchorShearResistance(double fy, double fu)
		{
			return fu <= 800e6 + 1.0 && fy / fu <= 0.8 + 1e-9;
		}

		/// <summary>γMs,V (EN 1992-4, Table 4.1): 1.0 fuk / fyk, at least 1.25, or 1.5 for strong or brittle steel.</summary>
		public static double PartialSafetyFactorForAnchorShearResistance(double fy, double fu)
		{
			return UseCalculatedSafetyFactorForAnchorShearResistance(fy, fu) ? Math.Max(fu / fy, 1.25) : 1.5;
		}

		/// <summary>Straight anchor steel tension N_Rk,s = factor fuk As (0.85 for cut threads).</summary>
		public static double AnchorStraightTensionResistanceCharacteristic(double threadReductionFactor, double fu, double tensileArea)
		{
			return threadReductionFactor * fu * tensileArea;
		}

		/// <summary>Straight anchor steel tension with cut threads (0.85) or rolled threads (1.0).</summary>
		public static double AnchorStraightTensionResistanceCharacteristic(bool isAnchorCut, double fu, double tensileArea)
		{
			return AnchorStraightTensionResistanceCharacteristic(ThreadReduction(isAnchorCut), fu, tensileArea);
		}

		/// <summary>Washer plate or hook anchor tension, factor k2 fuk As.</summary>
		public static double AnchorWasherPlateOrHookTensionResistanceCharacteristic(double threadReductionFactor, double fu, double tensileArea, double k2)
		{
			return threadReductionFactor * k2 * fu * tensileArea;
		}

		public static double AnchorWasherPlateOrHookTensionResistanceCharacteristic(bool isAnchorCut, double fu, double tensileArea, double k2)
		{
			return AnchorWasherPlateOrHookTensionResistanceCharacteristic(ThreadReduction(isAnchorCut), fu, tensileArea, k2);
		}

		/// <summary>αb of anchor bolts in shear (EN 1993-1-8, 6.2.2(7)): 0.44 − 0.0003 fyb (fyb in MPa).</summary>
		public static double GetAnchorWasherPlateOrHookReductionFactorAlphaB(double fyb)
		{
			return 0.44 - 0.0003 * (fyb / 1e6);
		}

		/// <summary>Shear resistance of an anchor bolt F2,vb,Rd = αb fub As / γM2.</summary>
		public static double AnchorWasherPlateOrHookShearResistance(double alphaB, double fub, double tensileArea, double gammaM2)
		{
			return alphaB * fub * tensileArea / gammaM2;
		}

		/// <summary>k6 (EN 1992-4, 7.2.2.3.1): 0.6 for fuk up to 500 MPa, 0.5 above.</summary>
		public static double GetAnchorCoefficientK6(double fu)
		{
			return fu <= 500e6 + 1.0 ? 0.6 : 0.5;
		}

		/// <summary>Headed studs tension N_Rk,s = A fuk.</summary>
		public static double AnchorHeadedStudTensionResistanceCharacteristic(double fu, double grossArea)
		{
			return grossArea * fu;
		}

		/// <summary>Short headed studs (embedment under 4 d) take the 0.8 reduction of their shear resistance.</summary>
		public static bool UseReductionForHeadedStudShearResistance(double heff, double diameter, double strength)
		{
			return diameter > 0.0 && heff / diameter < 4.0;
		}

		/// <summary>The shear reduction of short headed studs: 0.8, or 1 without it.</summary>
		public static double GetReductionFactorForHeadedStudShearResistance(bool useReduction)
		{
			return useReduction ? 0.8 : 1.0;
		}

		/// <summary>Headed studs shear V_Rk,s = α k6 A fuk.</summary>
		public static double AnchorHeadedStudShearResistanceCharacteristic(double k6, double grossArea, double fu, double alpha)
		{
			return alpha * k6 * grossArea * fu;
		}

		/// <summary>Reinforcement bars as anchors, tension N_Rk,s = A fuk.</summary>
		public static double AnchorReinforcementTensionResistanceCharacteristic(double fu, double grossArea)
		{
			return grossArea * fu;
		}

		/// <summary>Reinforcement bars as anchors, shear V_Rk,s = 0.5 A fuk.</summary>
		public static double AnchorReinforcementShearResistanceCharacteristic(double fu, double grossArea)
		{
			return 0.5 * grossArea * fu;
		}

		/// <summary>V0_Rk,s = k6 As fuk of a straight anchor.</summary>
		public static double GetStraightAnchorVrks0(double k6, double area, double fu)
		{
			return k6 * area * fu;
		}

		/// <summary>k7 (EN 1992-4, 7.2.2.3.1): 1.0 for ductile steel (elongation over 8 %), 0.8 otherwise.</summary>
		public static double GetStraightAnchorCoeffK7(double elongation)
		{
			return elongation > 0.08 ? 1.0 : 0.8;
		}

		/// <summary>V_Rk,s = k7 V0_Rk,s.</summary>
		public static double AnchorStraightShearResistanceCharacteristic(double vrks0, double k7)
		{
			return k7 * vrks0;
		}

		/// <summary>Anchors up to 24 mm take lf = min(hef, 12 d), larger ones min(hef, max(8 d, 300 mm)) (EN 1992-4, 7.2.2.5).</summary>
		public static bool UseLengthParameterForSmallDiameters(double diameter)
		{
			return diameter <= 0.024 + 1e-9;
		}

		// ---- stand-off anchors in compression ----

		public static double AnchorStandOffTensionResistance(double threadReductionFactor, double k2, double fu, double tensileArea, double gammaM2)
		{
			return threadReductionFactor * k2 * fu * tensileArea / gammaM2;
		}

		/// <summary>Buckling resistance of the free length, χ As fy / γM2.</summary>
		public static double AnchorStandOffCompressionResistance(double fy, double tensileArea, double chi, double gammaM2)
		{
			return chi * tensileArea * fy / gammaM2;
		}

		/// <summary>Ncr = π² E I / le².</summary>
		public static double EulerCriticalForce(double e, double momentOfInertia, double bucklingLength)
		{
			return Math.PI * Math.PI * e * momentOfInertia / (bucklingLength * bucklingLength);
		}

		/// <summary>λ̄ = sqrt(A fy / Ncr).</summary>
		public static double RelativeSlenderness(double area, double fy, double criticalForce)
		{
			return Math.Sqrt(area * fy / criticalForce);
		}

		/// <summary>Φ = 0.5 (1 + α (λ̄ − 0.2) + λ̄²).</summary>
		public static double BucklingPhi(double slenderness, double imperfection)
		{
			return 0.5 * (1.0 + imperfection * (slenderness - 0.2) + slenderness * slenderness);
		}

		/// <summary>χ = 1 / (Φ + sqrt(Φ² − λ̄²)), at most 1.</summary>
		public static double BucklingChi(double phi, double slenderness)
		{
			return Math.Min(1.0, 1.0 / (phi + Math.Sqrt(Math.Max(phi * phi - slenderness * slenderness, 0.0))));
		}

		// ---- concrete under a base plate ----

		/// <summary>The concentration factor kj = sqrt(Ac1 / Ac0), at most 3 (EN 1992-1-1, 6.7).</summary>
		public static double ConcentrationFactor(double effectiveArea, double supportingArea)
		{
			if (effectiveArea <= 0.0)
			{
				return 1.0;
			}

			return Math.Min(Math.Sqrt(Math.Max(supportingArea, effectiveArea) / effectiveArea), 3.0);
		}

		/// <summary>The bearing strength of the joint fjd = βj kj αcc fck / γc.</summary>
		public static double ConcreteBlockCompressiveResistance(double alphaCc, double betaJ, double kj, double fck, double gammaC)
		{
			return betaJ * kj * alphaCc * fck / gammaC;
		}

		// ---- welds ----

		/// <summary>Which material governs the weld's fu (see <see cref="WeldGoverningMaterial"/>).</summary>
		public static WeldMaterialSource GetWeldMaterialSource(IOpenWeld weld)
		{
			return WeldGoverningMaterial.GetMaterialSource(weld);
		}

		/// <summary>
		/// The method of the weld's design resistance: full penetration butt welds as the weaker part
		/// joined, partial penetration welds as fillet welds with the reduced throat, fillet welds with
		/// a filler of known βw,mod by the alternative method of EN 1993-1-8:2024 when that edition is
		/// used, otherwise the standard method.
		/// </summary>
		public static WeldResistanceMethodEN GetWeldResistanceMethod(IOpenWeld weld, SteelEN steelSettings, SteelCodeEdition steelEdition)
		{
			ArgumentNullException.ThrowIfNull(weld);
			ArgumentNullException.ThrowIfNull(steelSettings);
			if (weld.WeldType.IsButtWeld())
			{
				return WeldResistanceMethodEN.ButtFullPenetration;
			}

			if (weld.WeldType.IsPJP())
			{
				return WeldResistanceMethodEN.ButtReducedThroatThickness;
			}

			bool newEdition = steelEdition == SteelCodeEdition.EN_1993_1_8_2021 || steelEdition == SteelCodeEdition.EN1993_2024;
			if (newEdition && weld.Material?.WeldingMaterial is IWeldingMaterialECEN filler && filler.UseBetaWMod && filler.BetaWMod > 0.0)
			{
				return WeldResistanceMethodEN.AlternativeWeldMethod;
			}

			return WeldResistanceMethodEN.StandardWeldMethod;
		}

		/// <summary>
		/// βw (EN 1993-1-8, Table 4.1) by the nominal yield strength of the weaker steel joined:
		/// 0.8 up to S235, 0.85 up to S275, 0.9 up to S355, 1.0 above.
		/// </summary>
		public static double GetWeldCorrelationCoeff(IOpenWeld weld, SteelCodeEdition steelEdition)
		{
			ArgumentNullException.ThrowIfNull(weld);
			double fy = double.MaxValue;
			var materials = weld.Material?.BaseMaterials;
			for (int i = 0; materials != null && i < materials.Count; i++)
			{
				if (materials[i] is IMatSteel steel)
				{
					fy = Math.Min(fy, steel.GetFy(0.0));
				}
			}

			if (fy == double.MaxValue)
			{
				throw new InvalidOperationException($"Weld {weld.Name}: no steel base material to take βw from.");
			}

			double mpa = fy / 1e6;
			if (mpa <= 235.0 + 1e-6)
			{
				return 0.8;
			}

			if (mpa <= 275.0 + 1e-6)
			{
				return 0.85;
			}

			return mpa <= 355.0 + 1e-6 ? 0.9 : 1.0;
		}

		/// <summary>The equivalent stress resistance fu / (βw γM2).</summary>
		public static double WeldEquivalentStressResistance(double fu, double betaW, double gammaM2)
		{
			return fu / (betaW * gammaM2);
		}

		/// <summary>The normal stress resistance 0.9 fu / γM2.</summary>
		public static double WeldPerpendicularStressResistance(double fu, double gammaM2)
		{
			return 0.9 * fu / gammaM2;
		}

		/// <summary>The alternative method (EN 1993-1-8:2024): (0.25 fu + 0.75 fu,FM) / (βw,mod γM2).</summary>
		public static double WeldAlternativeEquivalentStressResistance(double fu, double fuFillerMetal, double betaWMod, double gammaM2)
		{
			return (0.25 * fu + 0.75 * fuFillerMetal) / (betaWMod * gammaM2);
		}

		/// <summary>A full penetration butt weld is as strong as the weaker of the part and the filler: min(fu, fu,FM) / γM2.</summary>
		public static double ButtWeldEquivalentStressResistance(double fu, double fuFillerMetal, double gammaM2)
		{
			double filler = fuFillerMetal > 0.0 ? fuFillerMetal : fu;
			return Math.Min(fu, filler) / gammaM2;
		}

		private static double ThreadReduction(bool isAnchorCut)
		{
			return isAnchorCut ? 0.85 : 1.0;
		}
	}
}
