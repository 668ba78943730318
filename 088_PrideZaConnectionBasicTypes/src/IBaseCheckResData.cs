namespace PrideZa.ConnectionBasicTypes
{
	/// <summary>
	/// The result of one check of one item (bolt, anchor, weld, concrete block...) in one load case,
	/// as the check calculators fill it and the report and the presenters read it.
	/// </summary>
	public interface IBaseCheckResData
	{
		/// <summary>Unique id of the checked item.</summary>
		int Id { get; set; }

		/// <summary>Name of the checked item, e.g. "B3".</summary>
		string Name { get; set; }

		int LoadCaseId { get; set; }

		string LoadCase { get; set; }

		/// <summary>The greatest utilisation of all partial checks.</summary>
		double MaxUnityCheck { get; set; }

		/// <summary>True when the item passes.</summary>
		bool CheckStatus { get; set; }
	}

	/// <summary>The result of a fastener check (bolt, preloaded bolt, anchor or pin).</summary>
	public interface IFastenerCheckResData : IBaseCheckResData
	{
		bool IsDetailingStatusOK { get; set; }

		bool IsDetailingStatusForReportOK { get; set; }
	}

	/// <summary>The result of a bolt check.</summary>
	public interface IBoltCheckResData : IBaseCheckResData
	{
		double UnityCheckTension { get; set; }

		double UnityCheckShear { get; set; }
	}

	/// <summary>The result of a pin check.</summary>
	public interface IPinCheckResData : IBaseCheckResData
	{
	}

	/// <summary>The result of a preloaded bolt check.</summary>
	public interface IPreloadedBoltCheckResData : IBaseCheckResData
	{
		double UnityCheckTension { get; set; }

		double UnityCheckShear { get; set; }
	}

	/// <summary>The result of a concrete block check.</summary>
	public interface IConcreteBlockCheckResData : IBaseCheckResData
	{
		/// <summary>The area of the block in compression under the base plate (m²).</summary>
		double Aeff { get; set; }
	}
}
