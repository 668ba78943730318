using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The steel project settings of the AUS design code.</summary>
	public class SteelAUS : Steel
	{
		public CalculationAUS Calculation { get; set; }
	}

	/// <summary>The calculation settings of the code; the key prefix keeps them apart from the other codes'.</summary>
	[KeyPrefix("AUS")]
	public class CalculationAUS
	{
		public AnalysisAUS Analysis { get; set; }

		public ChecksAUS Checks { get; set; }
	}

	/// <summary>The settings of the analysis and the checks' factors.</summary>
	public class AnalysisAUS
	{
		public AnalysisGeneralAUS AnalysisGeneral { get; set; }

		public CodeFactorsAUS CodeFactors { get; set; }

		public ConcreteBlockAUS ConcreteBlock { get; set; }
	}

	/// <summary>The partial (safety or resistance) factors of the code.</summary>
	public class CodeFactorsAUS
	{
		public double AnchorsConcreteFailureModes { get; set; }

		public double BoltsInTensionAndShear { get; set; }

		public double ConcreteInBearing { get; set; }

		public double PreloadedBolts { get; set; }

		public double StrengthReductionCoefficientForReinforcementL { get; set; }

		public double StrengthReductionCoefficientForReinforcementN { get; set; }

		public double StructuralSteelPlyInBearing { get; set; }

		public double Welds { get; set; }
	}

	/// <summary>The concrete block and anchorage options.</summary>
	public class ConcreteBlockAUS
	{
		public AnchorTensileCalculationAUS AnchorTensileCalculation { get; set; }

		public bool CrackedConcrete { get; set; }
	}

	/// <summary>General options of the analysis and the checks.</summary>
	public class AnalysisGeneralAUS
	{
		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }
	}

	/// <summary>The detailing limits (multiples of the bolt or hole diameter) and the frame's bracing.</summary>
	public class ChecksAUS
	{
		public double AnchorDetailingMinimumPitch { get; set; }

		public double DistanceBetweenBolts { get; set; }

		public double DistanceBetweenBoltsAndEdge { get; set; }
	}
}
