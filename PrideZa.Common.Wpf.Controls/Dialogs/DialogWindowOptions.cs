namespace PrideZa.Common.Wpf.Dialogs
{
	/// <summary>
	/// How <see cref="DialogWindows"/> sizes and decorates a dialog window. Unset sizes leave WPF's
	/// defaults.
	/// </summary>
	public class DialogWindowOptions
	{
		public string? Title { get; set; }

		/// <summary>UI test identifier of the window.</summary>
		public string? AutomationId { get; set; }

		public bool ShowMaximizeButton { get; set; } = true;

		public bool Resizable { get; set; }

		/// <summary>The window's height follows its content; the width stays as set.</summary>
		public bool SizeToContentHeight { get; set; }

		public double? Width { get; set; }

		public double? Height { get; set; }

		public double? MinWidth { get; set; }

		public double? MinHeight { get; set; }
	}
}
