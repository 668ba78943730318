using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Selection mode application's settings.
/// 
/// UseSelectionWithHalo - Enable / disable visualizing mesh of selected meshes with halo effect.
/// </summary>
public class SelectionSetting : NotifyWithTracingBase
{
    /// <summary>
    /// Off by default, so selected meshes are shown without the halo effect until it is enabled.
    /// </summary>
    private bool _useSelectionWithHalo;

    public SelectionSetting(IIdeaStructuredLogger logger) : base(logger)
    {
    }
    
    /// <summary>Enable / disable visualizing mesh of selected meshes with halo effect.</summary>
    public bool UseSelectionWithHalo
    {
        get => _useSelectionWithHalo;
        set => SetProperty(ref _useSelectionWithHalo, value);
    }
}
