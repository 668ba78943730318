using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace PrideZa.AppShell.Wpf;

/// <summary>
/// Tree-walking helpers for WPF elements.
/// </summary>
public static class DependencyObjectExtensions
{
	/// <summary>
	/// The nearest element of type <typeparamref name="T"/> at or above <paramref name="source"/>,
	/// or null when there is none. Visual parents are followed; an element outside the visual tree
	/// (a text run, for example) goes up through its logical parent.
	/// </summary>
	public static T? FindAncestor<T>(this DependencyObject? source) where T : DependencyObject
	{
		var current = source;
		while (current != null)
		{
			if (current is T match)
			{
				return match;
			}

			current = current is Visual || current is Visual3D
				? VisualTreeHelper.GetParent(current)
				: LogicalTreeHelper.GetParent(current);
		}

		return null;
	}
}
