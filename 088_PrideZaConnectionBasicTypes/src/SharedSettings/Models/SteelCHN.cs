using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The steel project settings of the CHN design code.</summary>
	public class SteelCHN : Steel
	{
		public CalculationCHN Calculation { get; set; }
	}

	/// <summary>The calculation settings of the code; the key prefix keeps them apart from the other codes'.</summary>
	[KeyPrefix("CHN")]
	public class CalculationCHN
	{
		public AnalysisCHN Analysis { get; set; }

		public ChecksCHN Checks { get; set; }
	}

	/// <summary>The settings of the analysis and the checks' factors.</summary>
	public class AnalysisCHN
	{
		public AnalysisGeneralCHN AnalysisGeneral { get; set; }

		public CodeFactorsCHN CodeFactors { get; set; }

		public ConcreteBlockCHN ConcreteBlock { get; set; }
	}

	/// <summary>The partial (safety or resistance) factors of the code.</summary>
	public class CodeFactorsCHN
	{
		public double GammaRcN { get; set; }

		public double GammaRcp { get; set; }

		public double GammaRcV { get; set; }

		public double GammaRsN { get; set; }

		public double GammaRsV { get; set; }
	}

	/// <summary>General options of the analysis and the checks.</summary>
	public class AnalysisGeneralCHN
	{
		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }

		public WeldLoadTypeCHN WeldLoading { get; set; }
	}

	/// <summary>The concrete block and anchorage options.</summary>
	public class ConcreteBlockCHN
	{
		public bool IsCrackedConcrete { get; set; }

		public bool IsReinforcedConcrete { get; set; }
	}

	/// <summary>The detailing limits (multiples of the bolt or hole diameter) and the frame's bracing.</summary>
	public class ChecksCHN
	{
		public double BoltToEdgeDistanceParallelToLoad { get; set; }

		public double BoltToEdgeDistancePerpendicularToLoadBearing { get; set; }

		public double BoltToEdgeDistancePerpendicularToLoadPreloaded { get; set; }

		public bool BracedSystem { get; set; }

		public double DistanceBetweenBolts { get; set; }
	}
}
