namespace PrideZa.TeklaStructuresPlugin
{
	/// <summary>The texts Tekla shows on its status line while the user picks, in the user's language.</summary>
	public sealed class PickerPrompts
	{
		public PickerPrompts(string connectionPoint, string connectedBeams, string connectionParts, string bulkSelection)
		{
			ConnectionPoint = connectionPoint;
			ConnectedBeams = connectedBeams;
			ConnectionParts = connectionParts;
			BulkSelection = bulkSelection;
		}

		public string ConnectionPoint { get; }

		public string ConnectedBeams { get; }

		public string ConnectionParts { get; }

		/// <summary>Shown while the user picks the objects to export.</summary>
		public string BulkSelection { get; }
	}

	/// <summary>Where the objects of an export come from.</summary>
	public enum BulkSelectionSource
	{
		/// <summary>The user picks them in Tekla.</summary>
		Picker,

		/// <summary>What is selected in Tekla, without asking.</summary>
		ActiveSelection,
	}
}
