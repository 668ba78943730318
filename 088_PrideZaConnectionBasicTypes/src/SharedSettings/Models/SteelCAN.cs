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

	[KeyPrefix("CAN")]
	public class CalculationCAN
	{
		public AnalysisCAN Analysis { get; set; }
	}

	public class AnalysisCAN
	{
		public AnalysisGeneralCAN AnalysisGeneral { get; set; }

		public CodeFactorsCAN CodeFactors { get; set; }
	}

	public class AnalysisGeneralCAN
	{
		public bool BaseMetalCapacityAtFusionFace { get; set; }

		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }
	}

	public class CodeFactorsCAN
	{
		public double BoltsPhib { get; set; }

		public double StructuralSteelPhi { get; set; }

		public double WeldPhiw { get; set; }
	}
}
