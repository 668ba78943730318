using System;
using System.Collections.Generic;
using System.Linq;
using CI.StructModel.CodeEditions;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator.Rules
{
	/// <summary>
	/// AISC 360 rules for bolts (J3), fillers (J5), welds (J2) and ACI 318 (chapter 17) rules for
	/// the steel strength of anchors. Strengths in pascals, lengths in metres.
	/// </summary>
	public static class GenericCalculatorAISC
	{
		private static readonly string[] GroupA = { "A325", "F1852", "GROUP A", "GROUPA", "F3125 A325", "F3148" };
		private static readonly string[] GroupB = { "A490", "F2280", "GROUP B", "GROUPB", "F3125 A490" };
		private static readonly string[] A307 = { "A307" };

		/// <summary>True for the grades with values in Table J3.2 (A307, Group A, Group B bolts).</summary>
		public static bool HasTableStrengthValues(string gradeName)
		{
			return Matches(gradeName, GroupA) || Matches(gradeName, GroupB) || Matches(gradeName, A307);
		}

		/// <summary>Nominal tensile stress Fnt (Table J3.2): A307 310 MPa, Group A 620 MPa, Group B 780 MPa; other threaded parts 0.75 Fu.</summary>
		public static double Fnt(string gradeName, double fu)
		{
			if (Matches(gradeName, GroupB))
			{
				return 780e6;
			}

			if (Matches(gradeName, GroupA))
			{
				return 620e6;
			}

			return Matches(gradeName, A307) ? 310e6 : 0.75 * fu;
		}

		/// <summary>
		/// Nominal shear stress Fnv (Table J3.2), threads included (N) or excluded (X): A307 186 MPa,
		/// Group A 372 / 469 MPa, Group B 469 / 579 MPa; other threaded parts 0.450 / 0.563 Fu.
		/// </summary>
		public static double Fnv(string gradeName, double fu, bool threadsInShearPlane)
		{
			if (Matches(gradeName, GroupB))
			{
				return threadsInShearPlane ? 469e6 : 579e6;
			}

			if (Matches(gradeName, GroupA))
			{
				return threadsInShearPlane ? 372e6 : 469e6;
			}

			if (Matches(gradeName, A307))
			{
				return 186e6;
			}

			return (threadsInShearPlane ? 0.450 : 0.563) * fu;
		}

		/// <summary>Nominal strength Rn = F Ab.</summary>
		public static double BoltNominalStrength(double nominalStress, double area)
		{
			return nominalStress * area;
		}

		/// <summary>Design strength φ Rn (LRFD).</summary>
		public static double DesignStrengthLRFD(double nominalStrength, double phi)
		{
			return phi * nominalStrength;
		}

		/// <summary>Allowable strength Rn / Ω (ASD).</summary>
		public static double AllowableStrengthASD(double nominalStrength, double omega)
		{
			return nominalStrength / omega;
		}

		/// <summary>Design shear strength φ Rn with the filler reduction (LRFD).</summary>
		public static double BoltShearDesignStrengthLRFD(double nominalStrength, double phi, double fillerReductionFactor)
		{
			return phi * nominalStrength * fillerReductionFactor;
		}

		/// <summary>Allowable shear strength Rn / Ω with the filler reduction (ASD).</summary>
		public static double BoltShearAllowableStrengthASD(double nominalStrength, double omega, double fillerReductionFactor)
		{
			return nominalStrength / omega * fillerReductionFactor;
		}

		/// <summary>
		/// The reduction of bolt shear for fillers (J5.2): none up to 6 mm (1/4 in), then
		/// 1 − 0.4 (t − 1/4 in) with t in inches, down to 0.8 at 19 mm (3/4 in) and below.
		/// </summary>
		public static double GetFillerReductionFactor(double fillerThickness)
		{
			double inches = GenericCalculatorCommon.MetersToInches(fillerThickness);
			if (inches <= 0.25 + 1e-9)
			{
				return 1.0;
			}

			return Math.Max(1.0 - 0.4 * (inches - 0.25), 0.8);
		}

		/// <summary>The filler factor hf of slip-critical bolts (J3.8): 1.0 with at most one filler, 0.85 with two or more.</summary>
		public static double PreloadedSlipResistanceBoltFillersReductionFactorHf(IEnumerable<IOpenConnectorGridPart> connectedPlates, IEnumerable<int> fillerPlateIds)
		{
			var fillers = new HashSet<int>(fillerPlateIds ?? Enumerable.Empty<int>());
			int count = (connectedPlates ?? Enumerable.Empty<IOpenConnectorGridPart>()).Count(p => p?.Plate != null && fillers.Contains(p.Plate.UniqueId));
			return count >= 2 ? 0.85 : 1.0;
		}

		/// <summary>The minimum pretension Tb (Table J3.1): 0.70 of the minimum tensile strength, 0.7 Fu As.</summary>
		public static double Tb(double fub, double tensileArea)
		{
			return 0.7 * fub * tensileArea;
		}

		/// <summary>
		/// The pull-out (punching) strength of the head or nut through the outer plates: shear
		/// rupture of the cylinder 0.6 Fu π dm t around the head, for the first and the last plate,
		/// whichever is smaller.
		/// </summary>
		public static BoltPunchingResults BoltTensionPullOutNominalStrength(IOpenPlate firstPlate, IOpenPlate lastPlate, double headOrNutMeanDimension)
		{
			ArgumentNullException.ThrowIfNull(firstPlate);
			ArgumentNullException.ThrowIfNull(lastPlate);
			BoltPunchingResults first = PullOut(firstPlate, headOrNutMeanDimension);
			BoltPunchingResults last = PullOut(lastPlate, headOrNutMeanDimension);
			return last.Resistance < first.Resistance ? last : first;
		}

		private static BoltPunchingResults PullOut(IOpenPlate plate, double dm)
		{
			double fu = CI.StructModel.Libraries.Material.MaterialExtensions.AsSteel(plate.Material).GetFu(plate.Thickness);
			return new BoltPunchingResults(0.6 * fu * Math.PI * dm * plate.Thickness, plate.Thickness, fu);
		}

		/// <summary>The directional strength increase (J2.4) applies to fillet welds only.</summary>
		public static bool UseDirectionalStrengthIncreaseForWeld(IOpenWeld weld)
		{
			ArgumentNullException.ThrowIfNull(weld);
			return weld.WeldType.IsFillet() && !weld.WeldType.IsPJP() && !weld.WeldType.IsButtWeld();
		}

		// ---- anchors (ACI 318, chapter 17) ----

		/// <summary>futa = min(futa, 1.9 fya, 125 ksi) (17.6.1.2).</summary>
		public static double GetStraightAnchorTensileStrength(double fy, double fu)
		{
			return Math.Min(Math.Min(fu, 1.9 * fy), GenericCalculatorCommon.PsiToPascal(125000.0));
		}

		/// <summary>φ Nsa = φ Ase,N futa.</summary>
		public static double GetStraightAnchorTensionResistance(double phi, double tensileArea, double futa)
		{
			return phi * tensileArea * futa;
		}

		/// <summary>φ Vsa = φ 0.6 Ase,V futa of cast-in headed or hooked bolts (17.7.1.2(b)).</summary>
		public static double GetStraightAnchorShearResistance(double phi, double tensileArea, double futa)
		{
			return phi * 0.6 * tensileArea * futa;
		}

		/// <summary>φ Vsa = φ Ase,V futa of headed studs (17.7.1.2(a)).</summary>
		public static double GetHeadedStudAnchorShearResistance(double phi, double tensileArea, double futa)
		{
			return phi * tensileArea * futa;
		}

		/// <summary>Reinforcement as anchors in tension, φ As fy.</summary>
		public static double GetReinforcementAnchorTensionResistance(double phi, double area, double fy)
		{
			return phi * area * fy;
		}

		/// <summary>Reinforcement as anchors in shear, φ 0.6 As fy.</summary>
		public static double GetReinforcementAnchorShearResistance(double phi, double area, double fy)
		{
			return phi * 0.6 * area * fy;
		}

		/// <summary>Lightweight concrete (λa = 0.75): density up to 1600 kg/m³ (100 pcf).</summary>
		public static bool IsLightWeightConcrete(double unitMass)
		{
			return unitMass > 0.0 && unitMass <= 1600.0;
		}

		/// <summary>
		/// Headed studs and headed bolts with 11 in ≤ hef ≤ 25 in may take the alternative basic
		/// breakout strength 16 λa sqrt(f'c) hef^(5/3) (17.6.2.2.3).
		/// </summary>
		public static bool UseAlternativeEquationForBasicBreakoutStrengthInTension(AnchorType anchorType, double heff)
		{
			double inches = GenericCalculatorCommon.MetersToInches(heff);
			bool headed = anchorType.IsHeadedStudAnchor() || anchorType is AnchorType.Headed or AnchorType.headed;
			return headed && inches >= 11.0 - 1e-9 && inches <= 25.0 + 1e-9;
		}

		/// <summary>
		/// ψc,M,N is 1 (17.6.2.6 of the breakout with the compression near the anchors not taken)
		/// when an edge is closer than 1.5 hef, when the compression is less than 0.8 of the anchor
		/// tension, or when the lever arm reaches 1.5 hef.
		/// </summary>
		public static bool ShouldBeFactorPsiCmnConsideredAsOne(double caMin, double heff, double compressionForce, double tensionForce, double leverArm)
		{
			return PsiMNIsOne(caMin, heff, compressionForce, tensionForce, leverArm);
		}

		/// <summary>ACI 318-19 and later take the strength modification (ψ) factors of anchors.</summary>
		public static bool UseStrengthModificationFactorsForAnchors(ICodeEditionData codeEditionData)
		{
			ArgumentNullException.ThrowIfNull(codeEditionData);
			return codeEditionData.ConcreteEdition is ConcreteCodeEdition.ACI_318_19 or ConcreteCodeEdition.ACI_318_25;
		}

		/// <summary>ACI 318-14 checks the concrete and steel failure modes of the tension-shear interaction separately.</summary>
		public static bool ShouldCheckConcreteAndSteelInteractionIndependently(ICodeEditionData codeEditionData)
		{
			ArgumentNullException.ThrowIfNull(codeEditionData);
			return codeEditionData.ConcreteEdition == ConcreteCodeEdition.ACI_318_14;
		}

		internal static bool PsiMNIsOne(double caMin, double heff, double compressionForce, double tensionForce, double leverArm)
		{
			return Math.Round(caMin, 4) < Math.Round(1.5 * heff, 4)
				|| tensionForce <= 0.0
				|| compressionForce / tensionForce < 0.8
				|| leverArm >= 1.5 * heff;
		}

		private static bool Matches(string gradeName, IEnumerable<string> names)
		{
			if (string.IsNullOrWhiteSpace(gradeName))
			{
				return false;
			}

			string upper = gradeName.ToUpperInvariant();
			return names.Any(n => upper.Contains(n, StringComparison.Ordinal));
		}
	}

	/// <summary>CSA S16 rules used by the analysis model.</summary>
	public static class GenericCalculatorCAN
	{
		/// <summary>The directional strength increase of 13.13.2.2 applies to fillet welds only.</summary>
		public static bool UseDirectionalStrengthIncreaseForWeld(IOpenWeld weld)
		{
			return GenericCalculatorAISC.UseDirectionalStrengthIncreaseForWeld(weld);
		}
	}
}
