using System;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using CI.ApplicationSettings.PreDesign;
using CI.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
	/// <summary>The steel project settings of the IND design code.</summary>
	public class SteelIND : Steel
	{
		public CalculationIND Calculation { get; set; }
	}

	[KeyPrefix("IND")]
	public class CalculationIND
	{
		public AnalysisIND Analysis { get; set; }

		public ChecksIND Checks { get; set; }
	}

	public class AnalysisIND
	{
		public AnalysisGeneralIND AnalysisGeneral { get; set; }

		public CodeFactorsIND CodeFactors { get; set; }

		public ConcreteBlockIND ConcreteBlock { get; set; }
	}

	public class CodeFactorsIND
	{
		public double GammaC { get; set; }

		public double GammaInst { get; set; }

		public double GammaM0 { get; set; }

		public double GammaM1 { get; set; }

		public double GammaMb { get; set; }

		public double GammaMf { get; set; }

		public double GammaMw { get; set; }
	}

	public class AnalysisGeneralIND
	{
		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }

		public CrtCompCheckIS ConcreteInCompressionCheck { get; set; }
	}

	public class ConcreteBlockIND
	{
		public bool IsCrackedConcrete { get; set; }
	}

	public class ChecksIND
	{
		public double BoltMaximumGripLength { get; set; }

		public bool BracedSystem { get; set; }

		public double DistanceBetweenBolts { get; set; }

		public double DistanceBetweenBoltsAndEdge { get; set; }
	}
}
