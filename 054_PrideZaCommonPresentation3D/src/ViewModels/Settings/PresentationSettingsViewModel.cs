using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Common presentation options holding the default settings for all view modes.
/// 
/// Wireframe
/// Shaded
/// Rendered
/// HiddenLines
/// 
/// Pick box
/// AntiAliasing
/// AntiAliasingSamples - Number of supported edge smoothing modes
/// 
/// Renderer
/// HardwareAcceleration
/// </summary>
public class PresentationSettingsViewModel : NotifyWithTracingBase
{
    /// <summary>
    /// Defaults are Direct3D with hardware acceleration, antialiasing at 2 samples, and the
    /// rendered display mode.
    /// </summary>
    private RendererType _renderer = RendererType.Direct3D;

    private bool _antiAliasing = true;

    private AntialiasingSamplesCount _antiAliasingSamples = AntialiasingSamplesCount.x2;

    private bool _hardwareAcceleration = true;

    /// <summary>
    /// Side length of the square pick box, so the default 8 gives an 8 x 8 window. There is no
    /// range check: zero or negative values are stored as given.
    /// </summary>
    private int _pickBoxSize = 8;

    private DisplayMode _displayMode = DisplayMode.Rendered;

    public PresentationSettingsViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
        // Child settings are created once and exposed getter-only. Consumers holding a child, such
        // as a toolbar bound to Camera, never see it replaced.
        this.DebugSettings = new DebugSettingsViewModel(logger);
        this.HiddenLines = new HiddenLinesSettings(logger);
        this.Wireframe = new WireframeSettings(logger);
        this.Shaded = new ShadedSettings(logger);
        this.Rendered = new RenderedSettings(logger);
        this.Selection = new SelectionSetting(logger);
        this.Background = new BackgroundSettings(logger);
        this.Camera = new CameraSettings(logger);
        this.PaletteSettings = new PaletteSettingViewModel(logger);
    }

    /// <summary>Diagnostics options.</summary>
    public DebugSettingsViewModel DebugSettings { get; }
    public HiddenLinesSettings HiddenLines { get; }

    public WireframeSettings Wireframe { get; }

    public ShadedSettings Shaded { get; }

    public RenderedSettings Rendered { get; }

    public SelectionSetting Selection { get; }

    /// <summary>Background mode and colors.</summary>
    public BackgroundSettings Background { get; }

    /// <summary>Camera and scene furniture options.</summary>
    public CameraSettings Camera { get; }

    /// <summary>Palette options of the entities.</summary>
    public PaletteSettingViewModel PaletteSettings { get; }

    /// <summary>Dimensions of the square selection picking window in device independent pixels.</summary>
    public int PickBoxSize
    {
        get => this._pickBoxSize;
        set => SetProperty(ref _pickBoxSize, value);
    }

    /// <summary>Renderer of the 3D scene.</summary>
    public RendererType Renderer
    {
        get => this._renderer;
        set => SetProperty(ref _renderer, value);
    }

    /// <summary>Use antialiasing of the edges of entities.</summary>
    public bool AntiAliasing
    {
        get => this._antiAliasing;
        set => SetProperty(ref _antiAliasing, value);
    }

    /// <summary>Number of supported edge smoothing modes.</summary>
    public AntialiasingSamplesCount AntiAliasingSamples
    {
        get => this._antiAliasingSamples;
        set => SetProperty(ref _antiAliasingSamples, value);
    }

    /// <summary>Whether hardware acceleration is used.</summary>
    public bool HardwareAcceleration
    {
        get => this._hardwareAcceleration;
        set => SetProperty(ref _hardwareAcceleration, value);
    }

    public DisplayMode DisplayMode
    {
        get => _displayMode;
        set => SetProperty(ref _displayMode, value);
    }
}
