namespace SyneLin.MprlModel
{
	/// <summary>
	/// The kind of material a library (MPRL) query or picker is limited to. The callers name the
	/// kinds as the library's tables do: the steel settings grids of 008 offer the structural steel
	/// grades (Steel) or the rolled metal grades (Metal_ROLLED), the source-model converters of 029
	/// and the library client of 022 filter by the upper-case kinds, Welding, BoltGrade and Bolt.
	/// </summary>
	public enum MaterialType
	{
		Steel,
		Metal_ROLLED,
		STEEL,
		CONCRETE,
		REINFORCEMENT,
		WELDING,
		BOLT_GRADE,
		Bolt,
		Welding,
		BoltGrade,
		// Material of no listed kind (010: headed studs are made of it).
		Other,
	}
}
