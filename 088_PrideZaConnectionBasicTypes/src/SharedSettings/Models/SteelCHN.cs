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

	[KeyPrefix("CHN")]
	public class CalculationCHN
	{
		public AnalysisCHN Analysis { get; set; }

		public ChecksCHN Checks { get; set; }
	}

	public class AnalysisCHN
	{
		public AnalysisGeneralCHN AnalysisGeneral { get; set; }

		public CodeFactorsCHN CodeFactors { get; set; }

		public ConcreteBlockCHN ConcreteBlock { get; set; }
	}

	public class CodeFactorsCHN
	{
		public double GammaRcN { get; set; }

		public double GammaRcp { get; set; }

		public double GammaRcV { get; set; }

		public double GammaRsN { get; set; }

		public double GammaRsV { get; set; }
	}

	public class AnalysisGeneralCHN
	{
		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }

		public WeldLoadTypeCHN WeldLoading { get; set; }
	}

	public class ConcreteBlockCHN
	{
		public bool IsCrackedConcrete { get; set; }

		public bool IsReinforcedConcrete { get; set; }
	}

	public class ChecksCHN
	{
		public double BoltToEdgeDistanceParallelToLoad { get; set; }

		public double BoltToEdgeDistancePerpendicularToLoadBearing { get; set; }

		public double BoltToEdgeDistancePerpendicularToLoadPreloaded { get; set; }

		public bool BracedSystem { get; set; }

		public double DistanceBetweenBolts { get; set; }
	}
}
