using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels.Toolbar;

/// <summary>A visual separator between item groups.</summary>
public class SeparatorToolbarItemViewModel : ToolbarItemViewModelBase
{
    /// <summary>
    /// It has no label or command. SplitAtSeparators drops it and starts a new group at its
    /// position.
    /// </summary>
    public SeparatorToolbarItemViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
    }
}
