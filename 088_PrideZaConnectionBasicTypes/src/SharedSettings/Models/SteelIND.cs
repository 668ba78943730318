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

	/// <summary>The calculation settings of the code; the key prefix keeps them apart from the other codes'.</summary>
	[KeyPrefix("IND")]
	public class CalculationIND
	{
		public AnalysisIND Analysis { get; set; }

		public ChecksIND Checks { get; set; }
	}

	/// <summary>The settings of the analysis and the checks' factors.</summary>
	public class AnalysisIND
	{
		public AnalysisGeneralIND AnalysisGeneral { get; set; }

		public CodeFactorsIND CodeFactors { get; set; }

		public ConcreteBlockIND ConcreteBlock { get; set; }
	}

	/// <summary>The partial (safety or resistance) factors of the code.</summary>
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

	/// <summary>General options of the analysis and the checks.</summary>
	public class AnalysisGeneralIND
	{
		public ConeBreakoutCheckType ConcreteBreakoutResistance { get; set; }

		public CrtCompCheckIS ConcreteInCompressionCheck { get; set; }
	}

	/// <summary>The concrete block and anchorage options.</summary>
	public class ConcreteBlockIND
	{
		public bool IsCrackedConcrete { get; set; }
	}

	/// <summary>The detailing limits (multiples of the bolt or hole diameter) and the frame's bracing.</summary>
	public class ChecksIND
	{
		public double BoltMaximumGripLength { get; set; }

		public bool BracedSystem { get; set; }

		public double DistanceBetweenBolts { get; set; }

		public double DistanceBetweenBoltsAndEdge { get; set; }
	}
}
