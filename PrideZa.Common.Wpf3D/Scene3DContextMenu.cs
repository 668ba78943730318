using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PrideZa.Common.Presentation3D.ViewModels.ContextMenu;
using PrideZa.Common.Wpf3D.Converters;

namespace PrideZa.Common.Wpf3D;

/// <summary>
/// The context menu of a 3D view: built from the scene's menu items and opened at a point of the view. The element
/// itself takes no room and no clicks.
/// </summary>
public class Scene3DContextMenu : FrameworkElement
{
	private readonly ContextMenu _menu = new() { Placement = PlacementMode.Relative };

	public Scene3DContextMenu()
	{
		IsHitTestVisible = false;
		_menu.PlacementTarget = this;
	}

	/// <summary>The items the next <see cref="OpenContextMenu"/> shows.</summary>
	public IReadOnlyList<ContextMenuItemViewModel> ContextMenuItems { get; set; } = [];

	/// <summary>Opens the menu with its top left corner at <paramref name="at"/>, in device-independent pixels of this element.</summary>
	public void OpenContextMenu(System.Drawing.Point at)
	{
		_menu.Items.Clear();
		foreach (ContextMenuItemViewModel item in ContextMenuItems)
		{
			_menu.Items.Add(ItemOf(item));
		}

		if (_menu.Items.Count == 0)
		{
			return;
		}

		_menu.HorizontalOffset = at.X;
		_menu.VerticalOffset = at.Y;
		_menu.IsOpen = true;
	}

	private static Control ItemOf(ContextMenuItemViewModel item)
	{
		if (item.IsSeparator)
		{
			return new Separator();
		}

		MenuItem menuItem = new()
		{
			Header = item.Label,
			InputGestureText = item.Shortcut ?? string.Empty,
			ToolTip = string.IsNullOrEmpty(item.Tooltip) ? null : item.Tooltip,
			Command = item.Command,
			IsEnabled = item.IsEnabled,
			IsChecked = item.IsChecked,
		};

		if (!string.IsNullOrEmpty(item.ImageUri))
		{
			menuItem.Icon = StringToImageConverter.Instance.Convert(item.ImageUri, typeof(Image), null, System.Globalization.CultureInfo.InvariantCulture);
		}

		foreach (ContextMenuItemViewModel child in item.Children)
		{
			menuItem.Items.Add(ItemOf(child));
		}

		return menuItem;
	}
}
