using System.Collections.ObjectModel;
using System.Windows.Input;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.ContextMenu;

/// <summary>
/// An item of the generic 3D scene context menu.
/// </summary>
public class ContextMenuItemViewModel : NotifyWithTracingBase
{
    /// <summary>False renders the item disabled, kept in the menu.</summary>
    public bool IsEnabled { get; init; } = true;

    /// <summary>
    /// Child items of a submenu - empty for a leaf item.
    /// </summary>
    public ObservableCollection<ContextMenuItemViewModel> Children { get; init; } = new();

    public ContextMenuItemViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>Caption of the item.</summary>
    public string Label { get; init; }

    /// <summary>Shortcut text shown on the right of the caption.</summary>
    public string Shortcut { get; init; }

    /// <summary>
    /// This is the only settable property; the rest are init-only. Being an auto property, changing
    /// it raises no change notification.
    /// </summary>
    public string Tooltip { get; set; }

    /// <summary>Command executed on click.</summary>
    public ICommand Command { get; init; }

    /// <summary>
    /// A separator item carries no label or command; the overflow menu sets only this flag on it.
    /// </summary>
    public bool IsSeparator { get; init; }

    /// <summary>Checked state the menu item gets/shows at its creation.</summary>
    public bool IsChecked { get; init; }
    /// <summary>Icon path of the item.</summary>
    public string ImageUri { get; init; }
}
