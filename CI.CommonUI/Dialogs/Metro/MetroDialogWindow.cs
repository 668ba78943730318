using System.Windows;

namespace CI.UI.Common.Dialogs.Metro
{
	/// <summary>
	/// Base window of the product's modal dialogs (the catalogue and share dialogs of 113 derive from it in XAML):
	/// a tool-style window centred on its owner that is left out of the task bar.
	/// </summary>
	public class MetroDialogWindow : Window
	{
		public MetroDialogWindow()
		{
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			ShowInTaskbar = false;
			ResizeMode = ResizeMode.CanResizeWithGrip;
			SizeToContent = SizeToContent.WidthAndHeight;
		}
	}
}
