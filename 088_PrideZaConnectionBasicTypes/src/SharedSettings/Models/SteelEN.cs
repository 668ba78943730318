using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The steel project settings of the EN design code.</summary>
	public class SteelEN : Steel
	{
		public CalculationEN Calculation { get; set; }
	}

	/// <summary>The calculation settings of the code; the key prefix keeps them apart from the other codes'.</summary>
	[KeyPrefix("EN")]
	public class CalculationEN
	{
		public AnalysisEN Analysis { get; set; }

		public ChecksEN Checks { get; set; }
	}

	/// <summary>The settings of the analysis and the checks' factors.</summary>
	public class AnalysisEN
	{
		public AnalysisGeneralEN AnalysisGeneral { get; set; }

		public CodeFactorsEN CodeFactors { get; set; }

		public ConcreteBlockEN ConcreteBlock { get; set; }
	}

	/// <summary>The detailing limits (multiples of the bolt or hole diameter) and the frame's bracing.</summary>
	public class ChecksEN
	{
		public bool ApplyBetapInfluenceInFvRd { get; set; }

		public double DecreasingNRdsOfAnchorsCutThread { get; set; }

		public bool UseLimitedDeformationsDueToBearing { get; set; }
	}

	/// <summary>General options of the analysis and the checks.</summary>
	public class AnalysisGeneralEN
	{
		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }

		public double PretensionForceFactorK { get; set; }
	}

	/// <summary>The partial (safety or resistance) factors of the code.</summary>
	public class CodeFactorsEN
	{
		public double GammaC { get; set; }

		public double GammaInst { get; set; }

		public double GammaM0 { get; set; }

		public double GammaM2 { get; set; }

		public double GammaM3 { get; set; }

		public double GammaMfi { get; set; }

		public double GammaMu { get; set; }
	}

	/// <summary>The concrete block and anchorage options.</summary>
	public class ConcreteBlockEN
	{
		public double AlphaCc { get; set; }

		public bool CrackedConcrete { get; set; }

		public double JointCoefficientBettaj { get; set; }
	}
}
