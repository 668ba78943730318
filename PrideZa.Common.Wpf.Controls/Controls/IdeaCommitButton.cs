using System.Windows.Controls;

namespace PrideZa.Common.Wpf.Controls
{
	/// <summary>
	/// The OK / Cancel button of the product's dialogs: a plain button, its Command and content set by
	/// the view that holds it.
	/// </summary>
	public class IdeaCommitButton : Button
	{
		public IdeaCommitButton()
		{
			MinWidth = 80;
		}
	}
}
