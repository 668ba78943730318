namespace ConModeler.ConnectionPlugIn
{
	/// <summary>Which check results a picture or table shows: the load case (or extreme) and the tables.</summary>
	public class CheckSetupData
	{
		public int ActualIdLoadCase { get; set; }

		public int ActualItemBucklingTable { get; set; }

		public int ActualItemTable { get; set; }

		public int ActualStiffness { get; set; }

		/// <summary>True when the check of the decisive (extreme) load case is shown.</summary>
		public bool CurrentExtremCaseItemData { get; set; }

		public int SelectedTable { get; set; }
	}
}
