using System;

namespace PrideZa.PropertyGrid.Types
{
	public class ReportNotesPropertyValue
	{
		/// <summary>
		/// Starts empty, so a fresh instance returns an empty string rather than null until
		/// something else is assigned.
		/// </summary>
		private string reportNotes = String.Empty;
		public string ReportNotes 
		{
			get { return reportNotes; }
			set { reportNotes = value; }
		}

		/// <summary>
		/// Gets or sets the tooltip text for the "Add" button.
		/// </summary>
		public string? AddButtonTooltip { get; set; }

		/// <summary>
		/// Gets or sets the tooltip text for the "Edit" button.
		/// </summary>
		public string? EditButtonTooltip { get; set; }

		/// <summary>
		/// Gets or sets the tooltip text for the "Delete" button.
		/// </summary>
		public string? DeleteButtonTooltip { get; set; }
	}
}
