using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;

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
	}
}
