using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PrideZa.Common.Wpf3D;

/// <summary>
/// Lies over a 3D view and shows a running bar while the scene is at work; hidden, and passing every click through,
/// while it is not.
/// </summary>
public class Scene3DProgressControl : UserControl
{
	public static readonly DependencyProperty IsWorkingProperty = DependencyProperty.Register(
		nameof(IsWorking), typeof(bool), typeof(Scene3DProgressControl), new PropertyMetadata(false, OnIsWorkingChanged));

	public Scene3DProgressControl()
	{
		IsHitTestVisible = false;
		Visibility = Visibility.Collapsed;
		Content = new ProgressBar
		{
			IsIndeterminate = true,
			Height = 4,
			VerticalAlignment = VerticalAlignment.Top,
			Background = Brushes.Transparent,
			BorderThickness = new Thickness(0),
		};
	}

	/// <summary>True while the scene works; the bar shows then.</summary>
	public bool IsWorking
	{
		get => (bool)GetValue(IsWorkingProperty);
		set => SetValue(IsWorkingProperty, value);
	}

	private static void OnIsWorkingChanged(DependencyObject owner, DependencyPropertyChangedEventArgs e)
		=> ((Scene3DProgressControl)owner).Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
}
