using System.Globalization;
using System.Resources;

namespace PrideZa.LibItemsInProjectEditor.Properties
{
	/// <summary>The editor's own strings, read from Resources.resx in the current UI culture.</summary>
	internal static class Resources
	{
		private static readonly ResourceManager Manager =
			new ResourceManager("PrideZa.LibItemsInProjectEditor.Properties.Resources", typeof(Resources).Assembly);

		/// <summary>"Step {0} of {1}".</summary>
		internal static string StepFormat => Manager.GetString(nameof(StepFormat), CultureInfo.CurrentUICulture)!;
	}
}
