using System.Drawing;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Background mode and its colors - kept as colors instead of the viewer types so it
/// stays viewer independent.
/// </summary>
public class BackgroundSettings : NotifyWithTracingBase
{
    /// <summary>
    /// The default is a linear gradient from light gray at the top to opaque white smoke at the
    /// bottom.
    /// </summary>
    private BackgroundStyle _backgroundStyle  = BackgroundStyle.LinearGradient;

    /// <summary>
    /// Alpha 255 makes the color fully opaque; it is built from ARGB values rather than a named
    /// color.
    /// </summary>
    private Color _bottomColor = Color.FromArgb(255, 245, 245, 245); //  White Smoke

    private Color _topColor = Color.LightGray;

    public BackgroundSettings(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>Kind of the background.</summary>
    public BackgroundStyle BackgroundStyle
    {
        get => _backgroundStyle;
        set => SetProperty(ref _backgroundStyle, value);
    }

    /// <summary>Color the background gradient ends in.</summary>
    public Color BottomColor
    {
        get => _bottomColor;
        set => SetProperty(ref _bottomColor, value);
    }

    /// <summary>Color the background gradient starts in.</summary>
    public Color TopColor
    {
        get => _topColor;
        set => SetProperty(ref _topColor, value);
    }
}
