using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Camera and scene furniture options - a setting concern the toolbar binds directly.
/// </summary>
public class CameraSettings : NotifyWithTracingBase
{
    /// <summary>
    /// Starts orthographic; the toolbar's perspective toggle switches between only this value and
    /// Perspective.
    /// </summary>
    private ProjectionType _projectionType = ProjectionType.Orthographic;

    /// <summary>
    /// The origin is hidden by default; the toolbar's origin toggle reads and writes this flag
    /// directly.
    /// </summary>
    private bool _showOrigin;

    public CameraSettings(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>Orthographic or perspective projection of the scene.</summary>
    public ProjectionType ProjectionType
    {
        get => _projectionType;
        set => SetProperty(ref _projectionType, value);
    }

    /// <summary>Whether the origin coordinate system of the scene is drawn.</summary>
    public bool ShowOrigin
    {
        get => _showOrigin;
        set => SetProperty(ref _showOrigin, value);
    }
}
