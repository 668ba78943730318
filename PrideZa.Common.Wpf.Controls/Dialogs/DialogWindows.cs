using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation;

namespace PrideZa.Common.Wpf.Dialogs
{
	/// <summary>
	/// Opens views in modal dialog windows owned by the application's active window.
	/// </summary>
	public static class DialogWindows
	{
		/// <summary>
		/// Shows <paramref name="content"/> in a modal window set up from <paramref name="options"/>;
		/// <paramref name="configure"/> gets the window before it opens (to bind its title, close it
		/// from a view model, ...). Returns the window's DialogResult: null when closed without one.
		/// </summary>
		public static bool? ShowContentDialog(object content, DialogWindowOptions options, Action<Window>? configure = null)
		{
			var window = new Window
			{
				Content = content,
				WindowStartupLocation = WindowStartupLocation.CenterOwner,
				ShowInTaskbar = false,
				ResizeMode = options.Resizable ? ResizeMode.CanResizeWithGrip : ResizeMode.NoResize,
				SizeToContent = options.SizeToContentHeight ? SizeToContent.Height : SizeToContent.Manual,
			};

			if (options.Title != null)
				window.Title = options.Title;
			if (options.AutomationId != null)
				AutomationProperties.SetAutomationId(window, options.AutomationId);
			if (options.Width.HasValue)
				window.Width = options.Width.Value;
			if (options.Height.HasValue)
				window.Height = options.Height.Value;
			if (options.MinWidth.HasValue)
				window.MinWidth = options.MinWidth.Value;
			if (options.MinHeight.HasValue)
				window.MinHeight = options.MinHeight.Value;
			// Without a maximize button the window can still be resized, but not maximized.
			if (!options.ShowMaximizeButton && options.Resizable)
				window.StateChanged += (_, _) =>
				{
					if (window.WindowState == WindowState.Maximized)
						window.WindowState = WindowState.Normal;
				};

			Window? owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive)
				?? Application.Current?.MainWindow;
			if (owner != null && owner != window && owner.IsLoaded)
				window.Owner = owner;

			configure?.Invoke(window);
			return window.ShowDialog();
		}
	}
}
