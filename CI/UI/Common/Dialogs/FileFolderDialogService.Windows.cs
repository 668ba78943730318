using Microsoft.Win32;

namespace CI.UI.Common.Dialogs
{
	/// <summary>
	/// Shows the Windows dialogs that pick files and folders.
	/// </summary>
	public class FileFolderDialogService
	{
		/// <summary>
		/// Lets the user pick one folder, starting in <paramref name="initialFolder"/>; null when cancelled.
		/// </summary>
		public string ShowSelectFolderDialog(string initialFolder, string title)
		{
			var dialog = new OpenFolderDialog
			{
				Title = title,
				InitialDirectory = initialFolder,
				Multiselect = false,
			};

			return dialog.ShowDialog() == true ? dialog.FolderName : null;
		}
	}
}
