using System;
using System.IO;

namespace SyneLin
{
	/// <summary>Folders the SyneLin applications share.</summary>
	public static class Constants
	{
		/// <summary>The folder of the user's settings templates (091's settings dialog reads them from here).</summary>
		public static readonly string SettingsTemplateFolder =
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SyneLin", "SettingsTemplates");
	}
}
