using System.Drawing;
using PrideZa.Diagnostics.Core;
using PrideZa.Mvvm.ViewModel;

namespace PrideZa.Common.Presentation3D.ViewModels.Settings;

/// <summary>
/// Hidden lines mode application's settings - kept as colors instead of the viewer types so it stays
/// viewer independent.
/// </summary>
public class HiddenLinesSettings : NotifyWithTracingBase
{
    private bool _showInternalWires;

    private bool _showDashedWires;

    private bool _showEntityColors;

    /// <summary>
    /// By default black wires are drawn on white entities, with silhouettes on and internal wires,
    /// dashed wires and entity colors off.
    /// </summary>
    private Color _wireColor = Color.Black;

    private Color _entityColor = Color.White;

    /// <summary>
    /// This is the only hidden-lines flag that defaults to true.
    /// </summary>
    private bool _showSilhouettes = true;

    public HiddenLinesSettings(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>Color of wires (lines).</summary>
    public Color WireColor
    {
        get => _wireColor;
        set => SetProperty(ref _wireColor, value);
    }

    /// <summary>Show wires for internal edges of the mesh.</summary>
    public bool ShowInternalWires
    {
        get => _showInternalWires;
        set => SetProperty(ref _showInternalWires, value);
    }

    /// <summary>Display wires with dashed lines.</summary>
    public bool ShowDashedWires
    {
        get => _showDashedWires;
        set => SetProperty(ref _showDashedWires, value);
    }

    /// <summary>Display entity color.</summary>
    public bool ShowEntityColors
    {
        get => _showEntityColors;
        set => SetProperty(ref _showEntityColors, value);
    }

    /// <summary>Color of entities.</summary>
    public Color EntityColor
    {
        get => _entityColor;
        set => SetProperty(ref _entityColor, value);
    }

    /// <summary>Whether the silhouette outline of the mesh is drawn in the view.</summary>
    public bool ShowSilhouettes
    {
        get => _showSilhouettes;
        set => SetProperty(ref _showSilhouettes, value);
    }
}
