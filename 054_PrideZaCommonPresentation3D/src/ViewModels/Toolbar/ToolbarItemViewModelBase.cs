using System.Windows.Input;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Toolbar;

/// <summary>
/// An item of the 3D scene toolbar.
/// </summary>
public abstract class ToolbarItemViewModelBase : NotifyWithTracingBase
{
    protected ToolbarItemViewModelBase(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>
    /// Text, command and icon are init-only and fixed after creation; only derived state such as
    /// IsToggled changes later.
    /// </summary>
    public string Label { get; init; }

    public string Tooltip { get; init; }

    /// <summary>Command executed by the item.</summary>
    public ICommand Command { get; init; }

    /// <summary>Icon of the item.</summary>
    public string ImageUri { get; init; }
}
