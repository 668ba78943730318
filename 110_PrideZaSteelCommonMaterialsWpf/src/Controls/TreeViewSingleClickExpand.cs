using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using PrideZa.AppShell.Wpf;

namespace PrideZa.SteelCommon.Materials.Wpf.Controls;

/// <summary>
/// Attached-property helper that expands and collapses a <see cref="TreeViewItem"/> with a
/// single mouse-click anywhere on the header row — not just on the small expander toggle.
/// </summary>
/// <remarks>
/// This behaviour hooks <see cref="UIElement.PreviewMouseLeftButtonDown"/> on the TreeView
/// itself (tunnelled, so it runs before the TreeViewItem's own handler) and toggles
/// <see cref="TreeViewItem.IsExpanded"/> on the item under the cursor.
///
/// Attach once on the outer TreeView — WPF <c>Preview*</c> events tunnel, so clicks on
/// nested items reach the handler as well.
/// </remarks>
public static class TreeViewSingleClickExpand
{
    public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
        "IsEnabled",
        typeof(bool),
        typeof(TreeViewSingleClickExpand),
        new PropertyMetadata(false, OnIsEnabledChanged));

    public static void SetIsEnabled(DependencyObject element, bool value)
    {
        element.SetValue(IsEnabledProperty, value);
    }

    public static bool GetIsEnabled(DependencyObject element)
    {
        return (bool)element.GetValue(IsEnabledProperty);
    }

    private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Only a TreeView is hooked; on any other element the property is stored but has no
        // effect.
        if (d is not TreeView tv)
        {
            return;
        }

        // Always unsubscribe first. Removing an absent handler does nothing, and setting true
        // twice would otherwise attach it twice, so each click would toggle twice.
        tv.PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
        if (e.NewValue is true)
        {
            tv.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
        }
    }

    private static void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (e.OriginalSource is not DependencyObject source)
        {
            return;
        }

        // If the click landed on a button, let the button's own Click handler run —
        // don't also toggle IsExpanded.
        if (source.FindAncestor<System.Windows.Controls.Primitives.ButtonBase>() != null)
        {
            return;
        }

        // This is the nearest ancestor, so a click inside a nested row toggles that row, not its
        // parent.
        var item = source.FindAncestor<TreeViewItem>();
        // Leaf rows have nothing to expand; the press is left unhandled for the item.
        if (item == null || !item.HasItems)
        {
            return;
        }

        item.IsExpanded = !item.IsExpanded;
        e.Handled = true;
    }
}
