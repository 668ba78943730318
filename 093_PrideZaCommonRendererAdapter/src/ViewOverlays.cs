using PrideZa.Common.Renderer.Core;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>The overlays the product's views show: 045's legacy viewport and 046's scene views set this cube.</summary>
public static class ViewOverlays
{
    /// <summary>
    /// The view cube, 100 device-independent pixels in the default corner. Its faces are labelled in the order the
    /// engine lays them (+X, −X, +Y, −Y, +Z, −Z), a view from the front looking along +Y; its compass letters stand
    /// at +X, −X, +Y and −Y.
    /// </summary>
    public static ViewCube Cube { get; } = new(100f, ["Right", "Left", "Back", "Front", "Top", "Bottom"], ["E", "W", "N", "S"]);
}
