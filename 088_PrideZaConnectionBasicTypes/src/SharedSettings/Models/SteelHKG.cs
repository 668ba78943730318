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

	[KeyPrefix("HKG")]
	public class CalculationHKG
	{
		public AnalysisHKG Analysis { get; set; }

		public ChecksHKG Checks { get; set; }
	}

	public class AnalysisHKG
	{
		public AnalysisGeneralHKG AnalysisGeneral { get; set; }

		public CodeFactorsHKG CodeFactors { get; set; }
	}

	public class CodeFactorsHKG
	{
		public double GammaM { get; set; }

		public double GammaM1 { get; set; }

		public double GammaM2 { get; set; }
	}

	public class AnalysisGeneralHKG
	{
		public WeldCheckMethodHK FilletWeldCheck { get; set; }
	}

	public class ChecksHKG
	{
		public bool BracedSystem { get; set; }

		public double DistanceBetweenBolts { get; set; }
	}
}
