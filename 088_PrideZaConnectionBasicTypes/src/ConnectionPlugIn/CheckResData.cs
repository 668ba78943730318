using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;

namespace ConModeler.ConnectionPlugIn
{
	// The saved check result records of one connection, as the check scenes of 069 read them. They live in
	// this assembly (not in ConModeler) because they build on the *CheckResDataExt classes here, and this
	// assembly references ConModeler. Members are the ones the built readers use.

	/// <summary>
	/// The result of one checked item, with the temperature the item reached in a fire resistance check
	/// (<see cref="BaseCheckResDataExt.FireTemperature"/>).
	/// </summary>
	public class BaseCheckResData : BaseCheckResDataExt
	{
	}

	/// <summary>The result of a bolt, preloaded bolt or anchor check: the calculators' bolt and anchor record.</summary>
	public class BoltCheckResData : AnchorCheckResDataExt
	{
		// A preloaded bolt's result: the members of the preloaded bolt record (PreloadedBoltCheckResDataExt) of the
		// same names, as the preloaded bolt calculators of each code set them (SI units: N, Pa; factors without unit).

		public double BoltPreloadedForce { get; set; }

		public double BoltPreloadingForce { get; set; }

		public double DesignPreloadStrength { get; set; }

		public double PreloadingForceProofStress { get; set; }

		public double SlipResistanceCoeff { get; set; }

		public double SlipCoeff { get; set; }

		public double SlipCoeffKs { get; set; }

		public double SlipFactorCs { get; set; }

		public double BoltSlipRes_Phi { get; set; }

		public double CoeffKh { get; set; }

		public double CoeffKsc { get; set; }

		public double ConstDu { get; set; }

		public double FillersFactorHf { get; set; }

		public double Tb { get; set; }

		public double Nti { get; set; }

		public double Qbh { get; set; }

		public double OmegaSlipRes { get; set; }

		public double PreBoltHoleFactor { get; set; }

		public double Ks_EN { get; set; }

		public double Gamma_M3_EN { get; set; }

		public double GammaMf_IS { get; set; }

		public double Vnsf_IS { get; set; }

		public double Tnf_IS { get; set; }

		public double SlipGammaH_SNIP { get; set; }

		public double SlipGammaB_SNIP { get; set; }

		public double SlipGammaBtens_SNIP { get; set; }

		public bool IsAnyHoleSlotted { get; set; }

		public bool IsPreloadedForceTableValue { get; set; }

		public int NumberOfFrictionSurfaces { get; set; }

		// A fire check: whether the check is one, and the reduction factor k_b,θ of the bolt's strength at its
		// temperature (EN 1993-1-2 Table D.1), as the pin record holds them (PinCheckResData.IsFireDesign, FactorKbTheta).

		public bool FireDesign { get; set; }

		public double kbTheta { get; set; }

		/// <summary>The bolt is checked for horizontal tying (EN 1993-1-8 3.4): its safety factor is γ_Mu rather than γ_M2.</summary>
		public bool IsHorizontalTying { get; set; }

		// An anchor's materials and concrete: the anchor's yield and ultimate strength (Fy, Fu; Fyf, Fuf in the
		// Australian shear check), its diameter reduced by the thread, the concrete's cube strength and whether it is
		// cracked, and how the Australian tension check was calculated.

		public double Fy { get; set; }

		public double Fu { get; set; }

		public double Fyf { get; set; }

		public double Fuf { get; set; }

		public double ConnectorDiameterReducedByThread { get; set; }

		public double ConcreteCubeStrength { get; set; }

		public bool CrackedConcrete { get; set; }

		public AnchorTensileCalculationAUS AnchorTensileCalculationAUS { get; set; }

		// An anchor's resistance factors and partial safety factors, by design code (AISC, CAN, AUS: φ and R; CHN: γ_R;
		// IS: γ_M; SNIP: γ).

		public double PhiC { get; set; }

		public double PhiS { get; set; }

		public double PhiMc { get; set; }

		public double PhiMsShear { get; set; }

		public double PhiMsTension { get; set; }

		public double ResFactorCrtStrength { get; set; }

		public double ResFactorSteelShear { get; set; }

		public double ResFactorSteelTension { get; set; }

		public double GammaC_IS { get; set; }

		public double GammaInst_IS { get; set; }

		public double GammaMc_IS { get; set; }

		public double GammaMsShear_IS { get; set; }

		public double GammaMsTension_IS { get; set; }

		public double GammaRsN_CHN { get; set; }

		public double GammaRsV_CHN { get; set; }

		public double GammaRcN_CHN { get; set; }

		public double GammaRcV_CHN { get; set; }

		public double GammaRcp_CHN { get; set; }

		public double GammaBt_SNIP { get; set; }

		public double GammaNc_SNIP { get; set; }

		public double GammaNp_SNIP { get; set; }

		public double GammaVc_SNIP { get; set; }

		public double GammaVcpSNIP { get; set; }

		// An anchor's concrete and steel resistances and their terms: the characteristic cone edge distance and spacing,
		// the shear resistances with and without lever arm, the Australian and Canadian stand-off and bending terms
		// (section moduli, slenderness and its factors), and the SNIP coefficients (SI units).

		public double EdgeDistanceCcrn { get; set; }

		public double SpacingScrn { get; set; }

		public double Vrks1 { get; set; }

		public double Vrks2 { get; set; }

		public double Nbr { get; set; }

		public double Nsbr { get; set; }

		public double Nc { get; set; }

		public double Ns { get; set; }

		public double Aw { get; set; }

		public double S { get; set; }

		public double Z { get; set; }

		public double Ze { get; set; }

		public double Lgap { get; set; }

		public double lambda { get; set; }

		public double lambdaN { get; set; }

		public double LambdaSlenderness { get; set; }

		public double FactorAlphaA { get; set; }

		public double FactorAlphaC { get; set; }

		public double FactorEta { get; set; }

		public double FactorKsi { get; set; }

		public double CoeffKf { get; set; }

		public double CoeffK1PullOut { get; set; }

		public double CoeffN { get; set; }

		public double StandOffBucklingStress { get; set; }

		public double StandOffCompressiveStress { get; set; }

		public double Rba_SNIP { get; set; }

		public double MnsSNIP { get; set; }

		public double Mns0_SNIP { get; set; }

		public double CoeffK0SNIP { get; set; }

		public double CoeffPryOutK_SNIP { get; set; }

		public double CoeffK3EdgeFailure_SNIP { get; set; }

		/// <summary>The coefficients α1, α2 and α3 of the stability factor of a stand-off anchor in compression (GB 50017).</summary>
		public IList<double> CoefficientsAlphaForStabilityFactor_CHN { get; set; } = new List<double>();
	}

	/// <summary>The result of a bolt in timber.</summary>
	public class BoltCheckResDataTimber : BaseCheckResData
	{
	}

	/// <summary>The result of a pin check: the calculators' pin record.</summary>
	public class PinCheckResData : PinCheckResDataExt
	{
		/// <summary>The reduction factor of the pin's strength at its fire temperature, and whether the check is a fire check.</summary>
		public double FactorKbTheta { get; set; }

		public bool IsFireDesign { get; set; }
	}

	/// <summary>
	/// The result of a plate check: the greatest plastic strain. An uncoiled member's plates are checked as one,
	/// and <see cref="Items"/> lists their ids.
	/// </summary>
	public class PlateCheckResData : BaseCheckResData
	{
		/// <summary>The greatest plastic strain in the plate.</summary>
		public double MaxStrain { get; set; }

		/// <summary>The ids of the plates the result stands for.</summary>
		public IList<int> Items { get; set; } = new List<int>();

		/// <summary>The name of the plate's material (as the weld record names its material).</summary>
		public string MaterialName { get; set; }

		// The material values and factors the plate's check used, as its report formulas show them (SI units:
		// Pa for strengths; factors without unit), and the kind of check (heat treatment, fire, capacity design).

		public bool IsAnalysisTypeHT { get; set; }

		public bool IsAnalysisTypeFIR { get; set; }

		public bool IsDissipativeItem { get; set; }

		public bool IsHSSReduction { get; set; }

		public double MaterialFy { get; set; }

		public double MaterialFu { get; set; }

		public double MaterialDesignFy { get; set; }

		public double MaterialDesignFu { get; set; }

		public double MaterialFyForCapacityDesign { get; set; }

		public double MaterialFyWithoutReduction { get; set; }

		public double MaterialFuWithoutReduction { get; set; }

		public double MaterialModulusOfElasticity { get; set; }

		public double MaterialSafetyFactor { get; set; }

		public double MaterialSafetyFactorHT { get; set; }

		public double MaterialSafetyFactorForFire { get; set; }

		public double MaterialSafetyFactorGammaM1_HKG { get; set; }

		public double MaterialSafetyFactorGammaM2_HKG { get; set; }

		public double MaterialSafetyFactorGammaM_RUS { get; set; }

		public double MaterialServiceFactorGammaC_RUS { get; set; }

		public double OverstrengthFactor { get; set; }

		public double StrainHardeningFactor { get; set; }

		public double Cf { get; set; }

		public double ConnectionCoefficient_CHN { get; set; }

		public double GammaMfi { get; set; }

		public double ProportionalLimit { get; set; }

		public double ReductionFactorKETheta { get; set; }

		public double ReductionFactorKpTheta { get; set; }

		public double ReductionFactorKyTheta { get; set; }

		public double SlopeOfLinearElasticRange { get; set; }

		/// <summary>
		/// How the plate's fire temperature was calculated (a FireTemperatureCalculationData of the connection
		/// calculator: unprotected or protected steel of EN 1993-1-2); null when the check is not a fire check.
		/// </summary>
		public object FireTemperatureCalculationData { get; set; }
	}

	/// <summary>The local deformation check of a plate (of an uncoiled member).</summary>
	public class PlateCheckLocalDeformation : BaseCheckResData
	{
	}

	/// <summary>The result of a weld (or a group of welds, listed in Items) check.</summary>
	public class WeldCheckResData : WeldCheckResDataExt
	{
		/// <summary>Whether the check is a fire check, and the reduction factor of the weld's strength at its temperature.</summary>
		public bool FireDesign { get; set; }

		public double kwTheta { get; set; }
	}

	/// <summary>The result of a base plate shear check (friction, shear lug or anchors).</summary>
	public class BasePlateShearCheckResData : BasePlateShearCheckResDataExt
	{
		// The shear forces and resistances in both directions, the bearing block (A = l·b) and the material factors
		// the base plate shear check used (SI units).

		public double Vx { get; set; }

		public double Vy { get; set; }

		public double Vrdx { get; set; }

		public double Vrdy { get; set; }

		public double Avx { get; set; }

		public double Avy { get; set; }

		public double A { get; set; }

		public double l { get; set; }

		public double b { get; set; }

		public double Fy { get; set; }

		public double GammaC { get; set; }

		public double GammaM0 { get; set; }

		public double CompForce { get; set; }

		public double BearingResistance { get; set; }

		public double SigmaRdmax { get; set; }

		public double ShearLugForceComponent { get; set; }

		public double k1Factor { get; set; }

		public double vFactor { get; set; }

		public PrideZa.ConnectionBasicTypes.Data.ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }
	}

	/// <summary>The result of a concrete block check.</summary>
	public class ConcreteBlockCheckResData : ConcreteBlockCheckResDataExt
	{
		// The concrete strength, the effective area and the base plate values the concrete block check used (SI units).

		public double Fc { get; set; }

		public double AeffNet { get; set; }

		public double EffAreaOffset { get; set; }

		public double BasePlateFy { get; set; }

		public double BasePlateThickness { get; set; }

		public double BetaC_CHN { get; set; }

		public double BetaL_CHN { get; set; }

		public double GammaM0_IS { get; set; }

		public double OmegaFactor { get; set; }

		public bool ReinforcedConcretePad { get; set; }

		/// <summary>The clause of IS 456 the concrete block's compression was checked by.</summary>
		public CrtCompCheckIS CrtCompCheckIS { get; set; }
	}
}
