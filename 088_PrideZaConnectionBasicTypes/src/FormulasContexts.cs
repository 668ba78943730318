namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>The values of a bolt check that the report's formulas of each code print.</summary>
	public interface IBoltFormulasContext
	{
	}

	/// <summary>The values of a pin check that the report's formulas print.</summary>
	public interface IPinFormulasContext
	{
	}

	/// <summary>The values of a preloaded bolt check that the report's formulas print.</summary>
	public interface IPreBoltFormulasContext
	{
	}

	/// <summary>The values of a weld check that the report's formulas print.</summary>
	public interface IWeldFormulasContext
	{
	}

	/// <summary>
	/// The values of an anchor check that the formulas shared by all codes print (the integral
	/// forces of the anchor group, the concrete cone checks and how they were run).
	/// </summary>
	public interface IAnchorFormulasContext
	{
		double IntegralNormalForce { get; set; }

		double IntegralShearForce { get; set; }

		bool ConcreteConeCheckInTensionFailed { get; set; }

		bool ConcreteConeCheckInShearFailed { get; set; }

		bool AreBasePlatesAnchorsOfSameType { get; set; }

		Data.ConeBreakoutCheckType ConeBreakoutCheckType { get; set; }
	}
}
