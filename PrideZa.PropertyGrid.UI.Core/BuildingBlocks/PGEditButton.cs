using System.Windows.Controls;

namespace PrideZa.PropertyGrid.UI.BuildingBlocks
{
	/// <summary>
	/// The small edit button beside a property's editor on the grid (071's material slot shows it
	/// when materials may be edited). A plain button: its Command and content come from the editor.
	/// </summary>
	public class PGEditButton : Button
	{
		public PGEditButton()
		{
			Content = "...";
			MinWidth = 22;
		}
	}
}
