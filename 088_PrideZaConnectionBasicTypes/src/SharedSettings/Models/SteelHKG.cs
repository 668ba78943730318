using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The steel project settings of the HKG design code.</summary>
	public class SteelHKG : Steel
	{
		public CalculationHKG Calculation { get; set; }
	}

	/// <summary>The calculation settings of the code; the key prefix keeps them apart from the other codes'.</summary>
	[KeyPrefix("HKG")]
	public class CalculationHKG
	{
		public AnalysisHKG Analysis { get; set; }

		public ChecksHKG Checks { get; set; }
	}

	/// <summary>The settings of the analysis and the checks' factors.</summary>
	public class AnalysisHKG
	{
		public AnalysisGeneralHKG AnalysisGeneral { get; set; }

		public CodeFactorsHKG CodeFactors { get; set; }
	}

	/// <summary>The partial (safety or resistance) factors of the code.</summary>
	public class CodeFactorsHKG
	{
		public double GammaM { get; set; }

		public double GammaM1 { get; set; }

		public double GammaM2 { get; set; }
	}

	/// <summary>General options of the analysis and the checks.</summary>
	public class AnalysisGeneralHKG
	{
		public WeldCheckMethodHK FilletWeldCheck { get; set; }
	}

	/// <summary>The detailing limits (multiples of the bolt or hole diameter) and the frame's bracing.</summary>
	public class ChecksHKG
	{
		public bool BracedSystem { get; set; }

		public double DistanceBetweenBolts { get; set; }
	}
}
