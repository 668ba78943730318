/*
 * Holds the palette as seventeen color properties, each backed by a field with its default and set
 * through the base class's SetProperty. A setter that changes a color raises a property change
 * carrying the old and new Color, so handlers subscribed by property name get only the change of
 * that one color, and the ChangeListener learns that the palette changed.
 */
using System.Drawing;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Common.Presentation3D.ViewModels;

/// <summary>
/// Colors of the scene entities by kind, and of the selection and highlight - kept as colors so they stay
/// viewer independent. The defaults are those of the shared general settings; hosts copy the user's colours in.
/// </summary>
public class PaletteSettingViewModel : NotifyWithTracingBase
{
    /// <summary>
    /// Every default is fully opaque: alpha is 255 here and in the other fields, and Color.Black is
    /// opaque too.
    /// </summary>
    private Color _members = Color.FromArgb(255, 178, 190, 204);
    private Color _plates = Color.FromArgb(255, 116, 145, 180);
    private Color _bolts = Color.FromArgb(255, 96, 96, 96);
    private Color _welds = Color.FromArgb(255, 230, 120, 40);
    private Color _concrete = Color.FromArgb(255, 200, 200, 190);
    private Color _wall = Color.FromArgb(255, 210, 205, 195);
    private Color _timber = Color.FromArgb(255, 205, 160, 100);
    private Color _selection = Color.FromArgb(255, 255, 200, 0);
    private Color _highlight = Color.FromArgb(255, 255, 235, 150);
    private Color _steelSupport = Color.FromArgb(255, 60, 110, 60);
    private Color _steelLoad = Color.FromArgb(255, 200, 40, 40);
    private Color _concreteLoad = Color.FromArgb(255, 160, 60, 160);
    /// <summary>
    /// A named color: Color equality also compares the name, so assigning Color.FromArgb(255, 0, 0,
    /// 0) later still counts as a change and raises the notification.
    /// </summary>
    private Color _leaderLineText = Color.Black;
    private Color _reinforcementBar = Color.FromArgb(255, 150, 40, 40);
    private Color _reinforcementStirrup = Color.FromArgb(255, 40, 40, 150);
    private Color _tendon = Color.FromArgb(255, 20, 140, 140);
    private Color _bearingPlate = Color.FromArgb(255, 90, 90, 120);

    /// <summary>
    /// Nothing is read here; a host copies colors in afterwards through the setters, with one
    /// change notification for each color that differs.
    /// </summary>
    public PaletteSettingViewModel(IIdeaStructuredLogger logger) : base(logger)
    {
    }

    /// <summary>
    /// Assigning an equal color returns without notifying; otherwise ChangeCount rises by one per
    /// property set, so copying in a palette in which three colors differ adds three.
    /// </summary>
    public Color Members { get => _members; set => SetProperty(ref _members, value); }

    public Color Plates { get => _plates; set => SetProperty(ref _plates, value); }

    public Color Bolts { get => _bolts; set => SetProperty(ref _bolts, value); }

    public Color Welds { get => _welds; set => SetProperty(ref _welds, value); }

    public Color Concrete { get => _concrete; set => SetProperty(ref _concrete, value); }

    public Color Wall { get => _wall; set => SetProperty(ref _wall, value); }

    public Color Timber { get => _timber; set => SetProperty(ref _timber, value); }

    /// <summary>Color of the selected entities.</summary>
    public Color Selection { get => _selection; set => SetProperty(ref _selection, value); }

    /// <summary>Color of the entity under the pointer.</summary>
    public Color Highlight { get => _highlight; set => SetProperty(ref _highlight, value); }

    public Color SteelSupport { get => _steelSupport; set => SetProperty(ref _steelSupport, value); }

    public Color SteelLoad { get => _steelLoad; set => SetProperty(ref _steelLoad, value); }

    public Color ConcreteLoad { get => _concreteLoad; set => SetProperty(ref _concreteLoad, value); }

    public Color LeaderLineText { get => _leaderLineText; set => SetProperty(ref _leaderLineText, value); }

    public Color ReinforcementBar { get => _reinforcementBar; set => SetProperty(ref _reinforcementBar, value); }

    public Color ReinforcementStirrup { get => _reinforcementStirrup; set => SetProperty(ref _reinforcementStirrup, value); }

    public Color Tendon { get => _tendon; set => SetProperty(ref _tendon, value); }

    public Color BearingPlate { get => _bearingPlate; set => SetProperty(ref _bearingPlate, value); }
}
