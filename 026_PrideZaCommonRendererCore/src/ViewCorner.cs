namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Screen corner that an orientation-gizmo arrowhead sits at, when in <see cref="GizmoLayout.Corner"/> layout.
/// </summary>
public enum ViewCorner
{
    /// <summary>
    /// TopRight has value 0, so default(ViewCorner) puts the arrowhead top right.
    /// </summary>
    TopRight,
    TopLeft,
    BottomRight,
    BottomLeft,
}
