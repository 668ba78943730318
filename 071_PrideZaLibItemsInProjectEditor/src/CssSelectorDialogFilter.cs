namespace PrideZa.LibItemsInProjectEditor
{
	/// <summary>
	/// Which tabs of shapes the cross-section navigator offers, and whether the general sections
	/// (general steel or concrete, general cold-formed) may be picked.
	/// </summary>
	public sealed class CssSelectorDialogFilter
	{
		public bool ConcreteBasic { get; set; }
		public bool ConcreteAdvanced { get; set; }
		public bool SteelRolled { get; set; }
		public bool SteelWeldedComposed { get; set; }
		public bool ColdFormed { get; set; }
		public bool Composite { get; set; }
		public bool DRD { get; set; }
		public bool Timber { get; set; }

		/// <summary>The general steel and general concrete sections may be picked.</summary>
		public bool GeneralCss { get; set; }

		/// <summary>The general cold-formed section may be picked.</summary>
		public bool GeneralColdFormed { get; set; }
	}
}
