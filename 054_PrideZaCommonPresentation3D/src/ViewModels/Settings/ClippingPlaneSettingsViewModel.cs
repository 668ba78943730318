using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// One debug clipping plane of the viewer: whether it cuts the scene.
/// </summary>
public class ClippingPlaneSettingsViewModel : NotifyWithTracingBase
{
    /// <summary>Off by default, so the planes cut nothing until switched on.</summary>
    private bool _isEnabled;

    public ClippingPlaneSettingsViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>Whether the plane clips the scene.</summary>
    public bool IsEnabled
    {
        get => _isEnabled;
        set => SetProperty(ref _isEnabled, value);
    }
}
