using System.Windows;

namespace SyneLin.Controls
{
	/// <summary>
	/// The message boxes of the WS applications. They are owned by <see cref="DefaultOwner"/> when one
	/// is set (a host sets it to the window its dialogs are to stay above), else by the active window.
	/// </summary>
	public static class MessageDialog
	{
		/// <summary>The window message boxes are owned by; callers read it as a <see cref="Window"/>.</summary>
		public static object DefaultOwner { get; set; }

		/// <summary>Shows <paramref name="message"/> as an error.</summary>
		public static void Error(string message)
		{
			Show(message, MessageBoxImage.Error);
		}

		private static void Show(string message, MessageBoxImage image)
		{
			string caption = Application.Current?.MainWindow?.Title ?? string.Empty;
			if (DefaultOwner is Window owner)
			{
				MessageBox.Show(owner, message, caption, MessageBoxButton.OK, image);
			}
			else
			{
				MessageBox.Show(message, caption, MessageBoxButton.OK, image);
			}
		}
	}
}
