using System.Windows;
using System.Windows.Controls;

namespace SyneLin.WsBase.Services
{
	/// <summary>Shows the progress of the WS applications' operations (<see cref="WsProgress"/>) in small WPF windows.</summary>
	public static class WpfWsProgressWindows
	{
		/// <summary>From now on, each operation's progress is a borderless window with its text and a running bar, over the active window.</summary>
		public static void Bind()
		{
			WsProgress.Presenter = text =>
			{
				var panel = new StackPanel { Margin = new Thickness(16) };
				panel.Children.Add(new TextBlock { Text = text, Margin = new Thickness(0, 0, 0, 8) });
				panel.Children.Add(new ProgressBar { IsIndeterminate = true, Height = 12, Width = 240 });
				var window = new Window
				{
					Content = panel,
					SizeToContent = SizeToContent.WidthAndHeight,
					WindowStyle = WindowStyle.ToolWindow,
					ResizeMode = ResizeMode.NoResize,
					ShowInTaskbar = false,
					WindowStartupLocation = WindowStartupLocation.CenterScreen,
					Title = text,
				};
				window.Show();
				return window.Close;
			};
		}
	}
}
