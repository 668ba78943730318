using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The steel project settings of the US design code.</summary>
	public class SteelUS : Steel
	{
		public CalculationUS Calculation { get; set; }

		public SeismicityUS Seismicity { get; set; }
	}

	[KeyPrefix("US")]
	public class CalculationUS
	{
		public AnalysisUS Analysis { get; set; }

		public ChecksUS Checks { get; set; }
	}

	public class AnalysisUS
	{
		public AnalysisGeneralUS AnalysisGeneral { get; set; }

		public CodeFactorsUS CodeFactors { get; set; }

		public ConcreteBlockUS ConcreteBlock { get; set; }
	}

	public class AnalysisGeneralUS
	{
		public bool BaseMetalCapacityAtFusionFace { get; set; }

		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }

		public bool DeformationAtBoltHoleAtServiceLoadIsDesignConsideration { get; set; }
	}

	public class CodeFactorsUS
	{
		public CodeFactorsASDUS ASD { get; set; }

		public CodeFactorsLRFDUS LRFD { get; set; }
	}

	public class ConcreteBlockUS
	{
		public double ConcreteLoadedAreaStressCutOff { get; set; }

		public bool CrackedConcrete { get; set; }
	}

	public class CodeFactorsASDUS
	{
		public double BearingAtBoltHoles { get; set; }

		public double CombinedTensileAndShearStrengthBolts { get; set; }

		public double FilletWelds { get; set; }

		public double MaterialSafetyFactor { get; set; }

		public double SlipResistantJoint { get; set; }

		public double TensileAndShearStrengthBolts { get; set; }
	}

	public class CodeFactorsLRFDUS
	{
		public double BearingAtBoltHoles { get; set; }

		public double CombinedTensileAndShearStrengthBolts { get; set; }

		public double FilletWelds { get; set; }

		public double MaterialResistanceFactor { get; set; }

		public double SlipResistantJoint { get; set; }

		public double StrengthModificationFactorForAnchorsInShear { get; set; }

		public double StrengthModificationFactorForAnchorsInTension { get; set; }

		public double StrengthReductionCoefficientForReinforcement { get; set; }

		public double StrengthReductionFactorForAnchorsInShear { get; set; }

		public double StrengthReductionFactorForAnchorsInTension { get; set; }

		public double TensileAndShearStrengthBolts { get; set; }
	}

	public class ChecksUS
	{
		public double AnchorDetailingMinimumPitch { get; set; }

		public double DistanceBetweenBolts { get; set; }
	}

	[KeyPrefix("US")]
	public class SeismicityUS
	{
		public PrequalifiedConnectionType ConnectionType { get; set; }

		public MomentFrameSystem FrameSystem { get; set; }

		public bool PrequalifiedConnection { get; set; }
	}
}
