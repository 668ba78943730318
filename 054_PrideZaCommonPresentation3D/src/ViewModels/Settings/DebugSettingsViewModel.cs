using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Diagnostics options of the viewer.
/// 
/// Statistics
/// Clipping Planes
/// Level of Detail
/// </summary>
public class DebugSettingsViewModel : NotifyWithTracingBase
{
    /// <summary>
    /// FPS, level of detail nodes and statistics are all off by default.
    /// </summary>
    private bool _showFPS;

    private bool _showLevelOfDetailNodes;

    private bool _showStatistics;

    /// <summary>
    /// Default is 20 device pixels of projected size; the distance default below is 50 model units.
    /// Both apply only when level of detail is enabled.
    /// </summary>
    private double _simplifiedThreshold = 20;

    private double _inDistanceThreshold = 50;

    public DebugSettingsViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
        // Six independent planes, each created once here. The getter-only properties keep the same
        // instances for the object's lifetime, so bindings to them need no change notification.
        this.ClippingPlane1 = new ClippingPlaneSettingsViewModel(logger);
        this.ClippingPlane2 = new ClippingPlaneSettingsViewModel(logger);
        this.ClippingPlane3 = new ClippingPlaneSettingsViewModel(logger);
        this.ClippingPlane4 = new ClippingPlaneSettingsViewModel(logger);
        this.ClippingPlane5 = new ClippingPlaneSettingsViewModel(logger);
        this.ClippingPlane6 = new ClippingPlaneSettingsViewModel(logger);
    }

    /// <summary>Whether entities switch to simplified level of detail based on their distance from camera and size in screen space.</summary>
    public bool ShowLevelOfDetailNodes
    {
        get => _showLevelOfDetailNodes;
        set => SetProperty(ref _showLevelOfDetailNodes, value);
    }

    /// <summary>
    /// Minimum projected entity size (device pixels) at which simplified geometry (proxy, bounding box, or bounding sphere)
    /// replaces full geometry when level of detail is enabled.
    /// </summary>
    public double SimplifiedThreshold
    {
        get => _simplifiedThreshold;
        set => SetProperty(ref _simplifiedThreshold, value);
    }

    /// <summary>
    /// Distance from camera (model units) beyond which simplified geometry replaces full geometry
    /// when level of detail is enabled.
    /// </summary>
    public double InDistanceThreshold
    {
        get => _inDistanceThreshold;
        set => SetProperty(ref _inDistanceThreshold, value);
    }

    /// <summary>Whether statistics are displayed in the 3D view (number of faces, vertices, triangles).</summary>
    public bool ShowStatistics
    {
        get => _showStatistics;
        set => SetProperty(ref _showStatistics, value);
    }

    /// <summary>Whether Frames per Second (FPS) are displayed in the 3D view.</summary>
    public bool ShowFPS
    {
        get => _showFPS;
        set => SetProperty(ref _showFPS, value);
    }

    public ClippingPlaneSettingsViewModel ClippingPlane1 { get; }

    public ClippingPlaneSettingsViewModel ClippingPlane2 { get; }

    public ClippingPlaneSettingsViewModel ClippingPlane3 { get; }

    public ClippingPlaneSettingsViewModel ClippingPlane4 { get; }

    public ClippingPlaneSettingsViewModel ClippingPlane5 { get; }

    public ClippingPlaneSettingsViewModel ClippingPlane6 { get; }
}
