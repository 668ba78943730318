using System.Drawing;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.Styles;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;

namespace PrideZa.ModelCoordinator.Renderer.ConnectionDesign;

/// <summary>
///     The colour each fastener grid part draws in, shared by the fastener renderers.
/// </summary>
internal static class FastenerColors
{
    /// <summary>
    ///     Selection outranks the highlight, which outranks the unbuilt colour, then the bolt
    ///     colour; the result is adjusted to the scene&#39;s view type.
    /// </summary>
    public static Color Of(ConnectionDesignPartViewModel3DBase grid, PaletteSettingViewModel palette)
    {
        // The chain is checked in order, so a selected unbuilt grid shows the selection colour.
        var role = grid.IsSelected
            ? palette.Selection
            : grid.IsHighlighted
                ? palette.Highlight
                : grid.IsUnbuilt
                    ? DesignPartColorHelpers.UnbuiltHighlightColor
                    : palette.Bolts;

        // Every branch is adjusted, the unbuilt colour included.
        return DesignPartColorHelpers.ApplyViewType(role, grid.Scene, true);
    }
}
