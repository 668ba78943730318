using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels.Toolbar;

/// <summary>A plain push button running its <see cref="ToolbarItemViewModelBase.Command"/>.</summary>
public class ButtonToolbarItemViewModel : ToolbarItemViewModelBase
{
    public ButtonToolbarItemViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
    }
}
