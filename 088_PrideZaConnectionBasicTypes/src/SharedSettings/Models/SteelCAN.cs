using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The steel project settings of the CAN design code.</summary>
	public class SteelCAN : Steel
	{
		public CalculationCAN Calculation { get; set; }
	}

	/// <summary>The calculation settings of the code; the key prefix keeps them apart from the other codes'.</summary>
	[KeyPrefix("CAN")]
	public class CalculationCAN
	{
		public AnalysisCAN Analysis { get; set; }

		public ChecksCAN Checks { get; set; }
	}

	/// <summary>The settings of the analysis and the checks' factors.</summary>
	public class AnalysisCAN
	{
		public AnalysisGeneralCAN AnalysisGeneral { get; set; }

		public CodeFactorsCAN CodeFactors { get; set; }

		public ConcreteBlockCAN ConcreteBlock { get; set; }
	}

	/// <summary>General options of the analysis and the checks.</summary>
	public class AnalysisGeneralCAN
	{
		public bool BaseMetalCapacityAtFusionFace { get; set; }

		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }
	}

	/// <summary>The partial (safety or resistance) factors of the code.</summary>
	public class CodeFactorsCAN
	{
		public double BoltsPhib { get; set; }

		public double StructuralSteelPhi { get; set; }

		public double WeldPhiw { get; set; }
	}

	/// <summary>The concrete block and anchorage options.</summary>
	public class ConcreteBlockCAN
	{
		public bool CrackedConcrete { get; set; }
	}

	/// <summary>The detailing limits (multiples of the bolt or anchor diameter).</summary>
	public class ChecksCAN
	{
		public double AnchorDetailingMinimumPitch { get; set; }

		public double DistanceBetweenBolts { get; set; }
	}
}
