namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Rubber-band selection mode.
/// <list type="bullet">
///   <item><description><see cref="Enclosed"/>: only entities whose bounding box lies fully inside the rectangle.</description></item>
///   <item><description><see cref="Crossing"/>: any entity whose bounding box intersects the rectangle.</description></item>
/// </list>
/// </summary>
public enum RectangleMode
{
    /// <summary>
    /// Enclosed has value 0, so default(RectangleMode) selects only fully enclosed entities.
    /// </summary>
    Enclosed,
    Crossing,

    /// <summary>The legacy viewport's name for <see cref="Crossing"/>.</summary>
    Touched = Crossing,
}
