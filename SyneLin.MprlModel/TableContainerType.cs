namespace SyneLin.MprlModel
{
	/// <summary>
	/// The kind of library table a lookup is limited to. The callers name the kinds as the library
	/// does: materials (MATERIAL, Property), cross-sections (CROSS_SECTION, CrossSection, Css),
	/// fasteners (BOLTS_WELDS, FastenersDatabase, Fasteners, Assembly), the tables of the project
	/// (Project), and every library table (Database). 022's editor adds Connection,
	/// PosttensionedTendons and Xaml.
	/// </summary>
	public enum TableContainerType
	{
		Database,
		Project,
		MATERIAL,
		Property,
		CROSS_SECTION,
		CrossSection,
		Css,
		BOLTS_WELDS,
		FastenersDatabase,
		Fasteners,
		Assembly,
		Connection,
		PosttensionedTendons,
		Xaml,
	}
}
