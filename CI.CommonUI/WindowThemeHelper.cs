using System.Windows;
using System.Windows.Media;

namespace CI.UI.Common
{
	/// <summary>The colour themes of the CI windows.</summary>
	public static class WindowThemeHelper
	{
		/// <summary>
		/// Gives <paramref name="application"/>'s windows and controls the primary (light) theme: the system
		/// brushes they draw with are set in the application's resources, whatever the system's colours are.
		/// </summary>
		public static void ApplyPrimaryApplicationTheme(Application application)
		{
			var theme = new ResourceDictionary
			{
				{ SystemColors.WindowBrushKey, Brushes.White },
				{ SystemColors.WindowTextBrushKey, Brushes.Black },
				{ SystemColors.ControlBrushKey, new SolidColorBrush(Color.FromRgb(0xF0, 0xF0, 0xF0)) },
				{ SystemColors.ControlTextBrushKey, Brushes.Black },
				{ SystemColors.HighlightBrushKey, new SolidColorBrush(Color.FromRgb(0x00, 0x78, 0xD7)) },
				{ SystemColors.HighlightTextBrushKey, Brushes.White },
			};
			application.Resources.MergedDictionaries.Add(theme);
		}
	}
}
