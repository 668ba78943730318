using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels.Toolbar;

/// <summary>
/// One option of a group of which one is selected. The state is asked from the owner on every read; the owner
/// calls <see cref="RefreshIsToggled"/> when it may have changed.
/// </summary>
public class RadioButtonToolbarItemViewModel : ToggleButtonToolbarItemViewModel
{
    private readonly Func<bool> _isSelected;

    public RadioButtonToolbarItemViewModel(IIdeaStructuredLogger logger, Func<bool> isSelected) : base(logger)
    {
        _isSelected = isSelected ?? throw new ArgumentNullException(nameof(isSelected));
    }

    public override bool IsToggled => _isSelected();

    /// <summary>Tells bindings to read <see cref="IsToggled"/> again.</summary>
    public void RefreshIsToggled() => RaisePropertyChanged(nameof(IsToggled));
}
