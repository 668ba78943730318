using System.Linq;
using PrideZa.Common.Presentation3D.Styles;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>
///     A grid of pins: one long shaft per position with a cap on top when the pin has one.
/// </summary>
public sealed class PinGridRenderer : DescribedRendererBase<PinGridViewModel3D>
{
    /// <summary>
    /// Pin i owns part ids 2i (shaft) and 2i + 1 (cap), so a pin's ids don't change when another
    /// pin gains or loses a cap.
    /// </summary>
    private const int PartsPerPin = 2;

    public PinGridRenderer(AdapterContext context, ChangeList changes, PinGridViewModel3D viewModel)
        : base(context, changes, viewModel)
    {
    }

    /// <summary>
    ///     Describes the shaft and cap of every pin; the label settings and the palette are read so
    ///     that a change to either redraws the grid.
    /// </summary>
    protected override void Describe(Description description)
    {
        // Read first, so the description depends on the root, the label settings and the palette.
        _ = description.Reads((NotifyWithTracingBase)ViewModel.Root);
        var settings = description.Reads(ViewModel.Scene.LabelSettings);
        var palette = description.Reads(Context.Presentation.PaletteSettings);

        var length = ViewModel.Length;
        var diameter = ViewModel.Diameter;
        // Returning after the reads keeps the dependencies, so a later valid length or diameter
        // still redraws the grid.
        if (length <= 0 || diameter <= 0)
        {
            return;
        }

        var shaft = new Cylinders.Inputs(diameter / 2, length, 12);
        var cap = new Cylinders.Inputs(ViewModel.CapDiameter / 2, ViewModel.CapThickness, 12);
        // A cap is drawn only when asked for and when both its radius and thickness are positive.
        var hasCap = ViewModel.HasCap && cap is { Radius: > 0, Height: > 0 };

        var color = ColorVectors.Of(FastenerColors.Of(ViewModel, palette));
        var visible = settings.ConnectionDesignVisible;
        // The positions are copied once so that the loop indexes a fixed array.
        var positions = ViewModel.Positions.ToArray();

        // Example: with length 40, the shaft's origin is 20 below the position and the cap's
        // origin is 20 above it.
        for (var i = 0; i < positions.Length; i++)
        {
            // The shaft rises from the pin's centre; the cap sits on its top, and is
            // left out when the pin carries none rather than drawn zero-sized.
            Cylinders.Upright(description, i * PartsPerPin, positions[i], -length / 2, in shaft, color, visible);
            if (hasCap)
            {
                Cylinders.Upright(description, (i * PartsPerPin) + 1, positions[i], length / 2, in cap, color, visible);
            }
        }
    }
}
