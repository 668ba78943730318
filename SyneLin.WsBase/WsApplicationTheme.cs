using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SyneLin.WsBase
{
	/// <summary>The look of the WS applications: their font, set on every window of the application.</summary>
	public static class WsApplicationTheme
	{
		/// <summary>The font family of the WS applications.</summary>
		public static readonly FontFamily FontFamily = new FontFamily("Segoe UI");

		/// <summary>The font size of the WS applications [px].</summary>
		public const double FontSize = 12.0;

		/// <summary>Adds the theme to <paramref name="application"/>'s resources.</summary>
		public static void Apply(Application application)
		{
			// The font is inherited from the window by everything it holds.
			var style = new Style(typeof(Window));
			style.Setters.Add(new Setter(Control.FontFamilyProperty, FontFamily));
			style.Setters.Add(new Setter(Control.FontSizeProperty, FontSize));
			var theme = new ResourceDictionary { { typeof(Window), style } };
			application.Resources.MergedDictionaries.Add(theme);
		}
	}
}
