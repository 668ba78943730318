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

	/// <summary>The calculation settings of the code; the key prefix keeps them apart from the other codes'.</summary>
	[KeyPrefix("US")]
	public class CalculationUS
	{
		public AnalysisUS Analysis { get; set; }

		public ChecksUS Checks { get; set; }
	}

	/// <summary>The settings of the analysis and the checks' factors.</summary>
	public class AnalysisUS
	{
		public AnalysisGeneralUS AnalysisGeneral { get; set; }

		public CodeFactorsUS CodeFactors { get; set; }

		public ConcreteBlockUS ConcreteBlock { get; set; }
	}

	/// <summary>General options of the analysis and the checks.</summary>
	public class AnalysisGeneralUS
	{
		public bool BaseMetalCapacityAtFusionFace { get; set; }

		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }

		public bool DeformationAtBoltHoleAtServiceLoadIsDesignConsideration { get; set; }
	}

	/// <summary>The partial (safety or resistance) factors of the code.</summary>
	public class CodeFactorsUS
	{
		public CodeFactorsASDUS ASD { get; set; }

		public CodeFactorsLRFDUS LRFD { get; set; }
	}

	/// <summary>The concrete block and anchorage options.</summary>
	public class ConcreteBlockUS
	{
		public double ConcreteLoadedAreaStressCutOff { get; set; }

		public bool CrackedConcrete { get; set; }
	}

	/// <summary>The safety factors Ω of ASD.</summary>
	public class CodeFactorsASDUS
	{
		public double BearingAtBoltHoles { get; set; }

		public double CombinedTensileAndShearStrengthBolts { get; set; }

		public double FilletWelds { get; set; }

		public double MaterialSafetyFactor { get; set; }

		public double SlipResistantJoint { get; set; }

		public double TensileAndShearStrengthBolts { get; set; }
	}

	/// <summary>The resistance factors φ of LRFD.</summary>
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

	/// <summary>The detailing limits (multiples of the bolt or hole diameter) and the frame's bracing.</summary>
	public class ChecksUS
	{
		public double AnchorDetailingMinimumPitch { get; set; }

		public double DistanceBetweenBolts { get; set; }
	}

	/// <summary>The seismic design options (AISC 341 and 358).</summary>
	[KeyPrefix("US")]
	public class SeismicityUS
	{
		public PrequalifiedConnectionType ConnectionType { get; set; }

		public MomentFrameSystem FrameSystem { get; set; }

		public bool PrequalifiedConnection { get; set; }
	}
}
