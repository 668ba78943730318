using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Shaded mode application's settings.
/// 
/// ShowShadows - Display shadows (Device dependent)
/// ShowWires - Display wires (lines)
/// </summary>
public class ShadedSettings : NotifyWithTracingBase
{
    /// <summary>
    /// Shadows and wires both start off. Here shadows are a plain flag, with no mode or quality as
    /// in rendered mode.
    /// </summary>
    private bool _showShadows;

    private bool _showWires;

    public ShadedSettings(IIdeaStructuredLogger logger) : base(logger)
    {
    }
    
    /// <summary>Display shadows (Device dependent).</summary>
    public bool ShowShadows
    {
        get => _showShadows;
        set => SetProperty(ref _showShadows, value);
    }

    /// <summary>Display wires (lines).</summary>
    public bool ShowWires
    {
        get => _showWires;
        set => SetProperty(ref _showWires, value);
    }
}
