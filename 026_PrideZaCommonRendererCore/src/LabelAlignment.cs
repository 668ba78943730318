namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Which point of a label's box sits at its anchor: a 3 by 3 grid read row by row from the top left, so the value
/// modulo 3 is the column and the value divided by 3 the row (see <see cref="LabelPlacement"/>).
/// </summary>
public enum LabelAlignment
{
    TopLeft,
    TopCenter,
    TopRight,
    MiddleLeft,
    Center,
    MiddleRight,
    BottomLeft,
    BottomCenter,
    BottomRight,

    /// <summary>The middle of the right edge, <see cref="MiddleRight"/>.</summary>
    Right = MiddleRight,
}
