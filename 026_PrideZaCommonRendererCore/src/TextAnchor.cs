namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Anchor of a <see cref="TextRun"/> in the face-local plane.
/// </summary>
public enum TextAnchor
{
    /// <summary>
    /// Implicit values run 0 to 11 in rows of three, so inserting a member renumbers later ones.
    /// </summary>
    TopLeft,
    Top,
    TopRight,
    MiddleLeft,
    Middle,
    MiddleRight,
    BaselineLeft,
    Baseline,
    BaselineRight,
    BottomLeft,
    Bottom,
    BottomRight,
}
