using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The steel project settings of the RU design code.</summary>
	public class SteelRU : Steel
	{
		public CalculationRU Calculation { get; set; }
	}

	/// <summary>The calculation settings of the code; the key prefix keeps them apart from the other codes'.</summary>
	[KeyPrefix("RU")]
	public class CalculationRU
	{
		public AnalysisRU Analysis { get; set; }

		public ChecksRU Checks { get; set; }
	}

	/// <summary>The settings of the analysis and the checks' factors.</summary>
	public class AnalysisRU
	{
		public AnalysisGeneralRU AnalysisGeneral { get; set; }

		public CodeFactorsRU CodeFactors { get; set; }

		public ConcreteBlockRU ConcreteBlock { get; set; }
	}

	/// <summary>General options of the analysis and the checks.</summary>
	public class AnalysisGeneralRU
	{
		public double FactorForAnchorLoadingType { get; set; }

		public FrictionJointServiceFactorSNIP FrictionJointServiceFactor { get; set; }

		public PreloadedBoltsLoadTypeSNIP PreloadedBoltsLoadType { get; set; }
	}

	/// <summary>The partial (safety or resistance) factors of the code.</summary>
	public class CodeFactorsRU
	{
		public double FactorForAnchorInstalationGammaNc { get; set; }

		public double FactorForAnchorInstalationGammaNp { get; set; }

		public double FactorForAnchorInstalationGammaVc { get; set; }

		public double FactorForAnchorInstalationGammaVcp { get; set; }

		public double FactorForConcreteGammaBt { get; set; }

		public double ServiceFactorGammaC { get; set; }
	}

	/// <summary>The concrete block and anchorage options.</summary>
	public class ConcreteBlockRU
	{
		public bool CrackedConcrete { get; set; }

		public double FactorForConcretePryoutFailure { get; set; }
	}

	/// <summary>The detailing limits (multiples of the bolt or hole diameter) and the frame's bracing.</summary>
	public class ChecksRU
	{
		public bool BracedSystem { get; set; }

		public double DetailingAnchorSpacing { get; set; }
	}
}
