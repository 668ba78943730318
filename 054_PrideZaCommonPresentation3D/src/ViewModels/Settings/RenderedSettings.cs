using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Rendered mode application's settings - kept viewer independent.
/// 
/// Render mode
///     - Shadows (device dependent)
///     - ShowPlanarReflections (device dependent)
///     - EnvironmentMapping
///     - ShowSilhouettes 
///     - ShowWires
/// </summary>
public class RenderedSettings : NotifyWithTracingBase
{
    /// <summary>Quality of the ambient occlusion effect of the rendered preview.</summary>
    public AmbientOcclusionQuality AmbientOcclusionQuality
    {
        // These properties are declared before their backing fields. Field initializers still run
        // before the constructor body, so the order does not affect defaults.
        get => this._ambientOcclusionQuality;
        set => SetProperty(ref _ambientOcclusionQuality, value);
    }

    /// <summary>Draw the ambient occlusion effect of the rendered preview.</summary>
    public bool AmbientOcclusion
    {
        get => this._ambientOcclusion;
        set => SetProperty(ref _ambientOcclusion, value);
    }

    private bool _showWires;

    private bool _showPlanarReflections;

    private bool _showSilhouettes;

    /// <summary>
    /// Planar shadows at high quality, environment mapping and standard ambient occlusion are on by
    /// default.
    /// </summary>
    private ShadowMode _shadows = ShadowMode.Planar;

    private ShadowQuality _shadowQuality = ShadowQuality.High;

    /// <summary>
    /// The default intensity is 0.3, while planar reflections themselves start off.
    /// </summary>
    private float _planarReflectionsIntensity = 0.3f;

    private bool _environmentMapping = true;

    /// <summary>
    /// The default thickness is 2, while silhouettes themselves start off in rendered mode.
    /// </summary>
    private float _silhouetteThickness = 2;

    private AmbientOcclusionQuality _ambientOcclusionQuality = AmbientOcclusionQuality.Standard;

    private bool _ambientOcclusion = true;

    public RenderedSettings(IIdeaStructuredLogger logger) : base(logger)
    {
    }
    
    /// <summary>Show wires for internal edges of the mesh.</summary>
    public bool ShowWires
    {
        get => _showWires;
        set => SetProperty(ref _showWires, value);
    }

    /// <summary>Show silhouette lines around entities.</summary>
    public bool ShowSilhouettes
    {
        get => _showSilhouettes;
        set => SetProperty(ref _showSilhouettes, value);
    }

    public float SilhouetteThickness
    {
        get => _silhouetteThickness;
        set => SetProperty(ref _silhouetteThickness, value);
    }

    /// <summary>Shadow mode of the rendered preview.</summary>
    public ShadowMode Shadows
    {
        get => _shadows;
        set => SetProperty(ref _shadows, value);
    }

    public ShadowQuality ShadowQuality
    {
        get => this._shadowQuality;
        set => SetProperty(ref _shadowQuality, value);
    }

    public bool ShowPlanarReflections
    {
        get => _showPlanarReflections;
        set => SetProperty(ref _showPlanarReflections, value);
    }

    public float PlanarReflectionsIntensity
    {
        get => _planarReflectionsIntensity;
        set => SetProperty(ref _planarReflectionsIntensity, value);
    }

    public bool EnvironmentMapping
    {
        get => _environmentMapping;
        set => SetProperty(ref _environmentMapping, value);
    }
}
