using System.Windows.Controls;

namespace PrideZa.Common.Wpf.Controls
{
	/// <summary>
	/// The search field of the product's lists: a text box whose Text is the filter text.
	/// </summary>
	public class SearchBox : TextBox
	{
	}
}
