using System.Drawing;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Wireframe mode application's settings - kept as a color instead of the viewer types so it stays viewer
/// independent.
/// </summary>
public class WireframeSettings : NotifyWithTracingBase
{
    /// <summary>
    /// Off by default, so every wire uses WireColor, which is black unless changed.
    /// </summary>
    private bool _showEntityColors;

    private Color _wireColor = Color.Black;

    public WireframeSettings(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>Color of wires (lines).</summary>
    public Color WireColor
    {
        get => _wireColor;
        set => SetProperty(ref _wireColor, value);
    }

    /// <summary>Show entities in their color instead of <see cref="WireColor"/>.</summary>
    public bool ShowEntityColors
    {
        get => _showEntityColors;
        set => SetProperty(ref _showEntityColors, value);
    }
}
